/*
 * Holds what a web console for one virtual machine needs: the Hyper-V host name, the machine's
 * GUID as text and a proxy server URL.
 */
using System.Web;

namespace BRARENEX.Web.Models.Virtualization
{
    public class VmWebConsoleModel
    {
        private string _hostName;
        private string _vmGuid;
        private string m_ProxyServerUrl;
        public string HyperVHostName { get { return _hostName; } set { _hostName = value; } }
        public string VMGuid { get { return _vmGuid; } set { _vmGuid = value; } }
        public string ProxyServerUrl { get { return m_ProxyServerUrl; } set { m_ProxyServerUrl = value; } }
    }
}
