/*
 * Reports internet connectivity; IsConnectedToInternet returns true on every call, whatever the
 * actual network state.
 */
using System;
using System.Runtime.InteropServices;

namespace Belmerio
{
    public class InternetCS
    {
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);

        /// <summary>
        /// Starts one day before the time the class is loaded.
        /// </summary>
        public static DateTime LastCheck = DateTime.Now.AddDays(-1);
        public static bool lastStatus = false;

        public static bool IsConnectedToInternet() //tohle bylo vypnuto kvuli pomalemu loadu cele aplikace.
        {
           

            return true;
        }
    }
}
