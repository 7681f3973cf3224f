/*
 * Holds the settings a form collects for one statistics tool: two flags, a server address and
 * port, and an admin name with a password and its confirmation. It has no base class and no logic,
 * and each property reads and writes its own private field. Validation comes only from attributes:
 * four strings carry LocalizedRequired with the web-server group and a message key, and the
 * confirmation is tied to AdminPassword through EqualTo.
 */
using BRARENEX.Web.Attributes.Validation;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.ServerRoles
{
    public class DeepMetrixStat
    {
        private Boolean remoteConfigured;
        private Boolean xspVersion;
        private string serverIp;
        private string port;
        private string adminName;
        private string adminPassword;
        private string confirmAdminPassword;

        /// <summary>
        /// Neither flag has a required attribute, so a flag that never receives a value stays
        /// false.
        /// </summary>
        public Boolean RemoteConfigured
        {
            get { return this.remoteConfigured; }
            set { this.remoteConfigured = value; }
        }

        public Boolean XspVersion
        {
            get { return this.xspVersion; }
            set { this.xspVersion = value; }
        }


        [LocalizedRequired("web-server", "JS1")]
        public string ServerIp
        {
            get { return this.serverIp; }
            set { this.serverIp = value; }
        }

        /// <summary>
        /// Port is stored as text, so this class checks no numeric format or range.
        /// </summary>
        [LocalizedRequired("web-server", "JS2")]
        public string Port
        {
            get { return this.port; }
            set { this.port = value; }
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

        /// <summary>
        /// EqualTo refers to AdminPassword by a string, so renaming that property breaks the link.
        /// </summary>
        [EqualTo("AdminPassword", "web-server", "JS7")]
        [AllowHtml()]
        [UIHint("Password")]
        public string ConfirmAdminPassword
        {
            get { return this.confirmAdminPassword; }
            set { this.confirmAdminPassword = value; }
        }
    }
}
