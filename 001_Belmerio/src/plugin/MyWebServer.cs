using System;

namespace Belmerio.plugin
{
    /// <summary>
    /// Skeleton, completed by the XMLTV issue.
    /// </summary>
    public class MyWebServer
    {
        public MyWebServer(int port)
        {
        }

        public bool Running
        {
            get { return false; }
        }

        public void StopServer()
        {
        }
    }
}
