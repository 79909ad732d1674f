using System;

namespace Belmerio
{
    /// <summary>
    /// Proxy settings used by every download (config proxy_is, proxy_server, proxy_port,
    /// proxy_username, proxy_pasword).
    /// </summary>
    public class cKonfiguraceProxy
    {
        public bool isProxy = false;
        public string ProxyServerName = "";
        public string ProxyPort = "";
        public string ProxyUsername = "";
        public string ProxyPassword = "";
    }
}
