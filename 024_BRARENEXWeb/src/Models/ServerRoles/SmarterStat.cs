/*
 * Gathers the settings for one statistics tool: an edition flag, an admin login with its password
 * and confirmation, a server address and port, an access URL and a logs path. Each property simply
 * wraps its own private field. Every string except ConfirmAdminPassword carries LocalizedRequired
 * with the web-server group and a message key, and the confirmation is tied to AdminPassword
 * through EqualTo. Both password fields accept raw text through AllowHtml and render through the
 * Password template.
 */
using BRARENEX.Web.Attributes.Validation;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.ServerRoles
{
    public class SmarterStat
    {
        private bool isEnterpriseVersion;
        private string adminName;
        private string adminPassword;
        private string confirmAdminPassword;
        private string serverIp;
        private string port;
        private string accessUrl;
        private string logsPath;

        /// <summary>
        /// Has no validation attribute and stays false unless a value is bound.
        /// </summary>
        public bool IsEnterpriseVersion
        {
            get { return this.isEnterpriseVersion; }
            set { this.isEnterpriseVersion = value; }
        }

        [LocalizedRequired("web-server", "JS3")]
        public string AdminName
        {
            get { return this.adminName; }
            set { this.adminName = value; }
        }

        [LocalizedRequired("web-server", "JS6")]
        [AllowHtml()]
        [UIHint("Password")]
        public string AdminPassword
        {
            get { return this.adminPassword; }
            set { this.adminPassword = value; }
        }

        [EqualTo("AdminPassword", "web-server", "JS7")]
        [AllowHtml()]
        [UIHint("Password")]
        public string ConfirmAdminPassword
        {
            get { return this.confirmAdminPassword; }
            set { this.confirmAdminPassword = value; }
        }

        [LocalizedRequired("web-server", "JS1")]
        public string ServerIp
        {
            get { return this.serverIp; }
            set { this.serverIp = value; }
        }

        /// <summary>
        /// Port is held as text, so no numeric range is enforced here.
        /// </summary>
        [LocalizedRequired("web-server", "JS2")]
        public string Port
        {
            get { return this.port; }
            set { this.port = value; }
        }

        [LocalizedRequired("web-server", "JS5")]
        public string AccessUrl
        {
            get { return this.accessUrl; }
            set { this.accessUrl = value; }
        }

        [LocalizedRequired("web-server", "JS4")]
        public string LogsPath
        {
            get { return this.logsPath; }
            set { this.logsPath = value; }
        }
    }
}
