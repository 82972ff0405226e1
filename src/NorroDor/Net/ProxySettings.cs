using System.Net;

namespace NorroDor.Net
{
    /// <summary>
    /// The proxy a request goes through: the system's proxy.
    /// </summary>
    public class ProxySettings
    {
        /// <summary>
        /// Each Post creates new settings, so every request reads the current system proxy.
        /// </summary>
        public IWebProxy Proxy = WebRequest.GetSystemWebProxy();
    }
}
