/*
 * Carries a version string and a server address and port for one statistics tool. ServerIp and
 * Port are marked LocalizedRequired, while WebTrendVersion has no attribute and may stay null.
 */
using BRARENEX.Web.Attributes.Validation;
using System.Web;

namespace BRARENEX.Web.Models.ServerRoles
{
    public class WebTrendStat
    {
        private string webTrendVersion;
        private string serverIp;
        private string port;

        public string WebTrendVersion
        {
            get { return this.webTrendVersion; }
            set { this.webTrendVersion = value; }
        }

        [LocalizedRequired("web-server", "JS1")]
        public string ServerIp
        {
            get { return this.serverIp; }
            set { this.serverIp = value; }
        }

        /// <summary>
        /// Port remains a string, so no range check applies.
        /// </summary>
        [LocalizedRequired("web-server", "JS2")]
        public string Port
        {
            get { return this.port; }
            set { this.port = value; }
        }
    }
}
