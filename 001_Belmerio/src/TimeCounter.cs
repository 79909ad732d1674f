using System;
using System.Diagnostics;

namespace Belmerio
{
    /// <summary>
    /// Measures the time between Start and Finish on the calling thread (UI, download and XMLTV
    /// threads each have their own stopwatch).
    /// </summary>
    public static class TimeCounter
    {
        [ThreadStatic]
        private static Stopwatch watch;

        public static void Start()
        {
            watch = Stopwatch.StartNew();
        }

        /// <summary>
        /// Milliseconds since the last Start on this thread, 0 when Start was not called.
        /// </summary>
        public static long Finish()
        {
            return watch == null ? 0 : watch.ElapsedMilliseconds;
        }
    }
}
