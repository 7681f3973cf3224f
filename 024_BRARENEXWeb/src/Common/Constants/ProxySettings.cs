namespace BRARENEX.Web.Common.Constants
{
    /// <summary>
    /// Proxy through which the service clients reach the back end, with the account used both for
    /// the proxy and for the back end.
    /// </summary>
    public class ProxySettings
    {
        public string ProxyUrl { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Domain { get; set; }
    }
}
