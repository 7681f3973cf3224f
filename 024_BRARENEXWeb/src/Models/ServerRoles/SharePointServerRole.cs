/*
 * Holds the form data for a SharePoint server role in an ASP.NET MVC view model, with plain
 * identity and status values next to inputs that carry validation and editor attributes. Required
 * checks come from LocalizedRequired, each given a resource section and a key. Posted values bind
 * onto the public setters by name. SharepointServerTypes holds dropdown options, kept apart from
 * the string SelectedSharePointServerType.
 */
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.ServerRoles
{
    public class SharePointServerRole
    {
        /// <summary>
        /// These values have no validation attributes, so model validation accepts them empty or
        /// null.
        /// </summary>
        public int ServerId { get; set; }
        public int RoleId { get; set; }
        public string Platform { get; set; }
        public string Status { get; set; }
        public string ServerStatus { get; set; }
        public string DomainUsername { get; set; }
        public bool IsActiveDirectory { get; set; }
        public bool IsLoggingEnabled { get; set; }
        public string Password { get; set; }
        public string SQLAlias { get; set; }
        public string ServerType { get; set; }
        public string SharepointDBIP { get; set; }
        public string SharepointDBName { get; set; }
        public string SharepointDBPort { get; set; }
        public string SharepointWebIP { get; set; }
        public string SharepointWebPort { get; set; }
        #region Public Members

        /// <summary>
        /// HostName and ServerIp share the same LocalizedRequired section and key.
        /// </summary>
        [LocalizedRequired("sharepoint-server", "JS1")]
        public string HostName { get; set; }

        public string WebApplication { get; set; }

        [LocalizedRequired("sharepoint-server", "JS9")]
        public string DomainAdministrator { get; set; }

        /// <summary>
        /// AllowHtml stops MVC request validation from rejecting markup-like characters, so a
        /// password containing '&lt;' is still accepted on post. UIHint picks the Password editor
        /// template.
        /// </summary>
        [LocalizedRequired("sharepoint-server", "JS10")]
        [AllowHtml]
        [UIHint("Password")]
        public string DomainPassword { get; set; }

        public string SelectedSharePointServerType { get; set; }

        [LocalizedRequired("sharepoint-server", "JS1")]
        public string ServerIp { get; set; }

        [LocalizedRequired("sharepoint-server", "JS2")]
        public string ServerPort { get; set; }

        [LocalizedRequired("sharepoint-server", "JS3")]
        public string AdminUserName { get; set; }

        [LocalizedRequired("sharepoint-server", "JS5")]
        [AllowHtml]
        [UIHint("Password")]
        public string AdminUserPassword { get; set; }

        public string DbMaxsize { get; set; }

        public string DbWarningsize { get; set; }

        public string DefaultWebApp { get; set; }

        [LocalizedRequired("sharepoint-server", "JS4")]
        public string WebAppServer { get; set; }

        public string WebAppServerPort { get; set; }

        public string DomainController { get; set; }

        public string WebApplicationName { get; set; }

        [LocalizedRequired("sharepoint-server", "JS7")]
        public string RootOu { get; set; }

        /// <summary>
        /// A SelectList of server type options, separate from the string
        /// SelectedSharePointServerType.
        /// </summary>
        public SelectList SharepointServerTypes { get; set; }

        /// <summary>
        /// These two take their LocalizedRequired keys from the exchange-server section, while the
        /// other required inputs here use sharepoint-server.
        /// </summary>
        [LocalizedRequired("exchange-server", "JS6")]
        public string ADAdmin { get; set; }

        [LocalizedRequired("exchange-server", "JS1")]
        [AllowHtml]
        [UIHint("Password")]
        public string ADAdminPassword { get; set; }

        public string DController { get; set; }
        #endregion
    }
}
