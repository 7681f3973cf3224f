using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.ServerRoles
{
    /// <summary>
    /// Form model for directory-service role settings; required fields report messages looked up
    /// under the "active-directory" key with the given code.
    /// </summary>
    public class ActiveDirectoryRole
    {
        public string SelectedActiveDirectoryServerType { get; set; }

        public string ServerIp { get; set; }

        public string Version { get; set; }

        [LocalizedRequired("active-directory", "JS4")]
        public string DomainController { get; set; }

        public string RootOu { get; set; }

        public SelectList ActiveDirectoryServerTypes { get; set; }

        [LocalizedRequired("active-directory", "JS5")]
        public string HostName { get; set; }

        [LocalizedRequired("active-directory", "JS4")]
        public string ADAdmin { get; set; }

        /// <summary>
        /// AllowHtml lets request validation accept characters such as "&lt;" in the password
        /// instead of rejecting the post.
        /// </summary>
        [AllowHtml]
        [UIHint("Password")]
        [LocalizedRequired("active-directory", "JS3")]
        public string ADAdminPassword { get; set; }

        public string DController { get; set; }
    }
}
