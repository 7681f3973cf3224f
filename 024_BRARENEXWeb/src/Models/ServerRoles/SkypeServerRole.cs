/*
 * Carries the Skype server role form for an MVC view, mixing unvalidated identity, port and URL
 * settings with a few required credential inputs. Only HostName, AdministratorLogin,
 * AdministratorPassword, ADAdmin and ADAdminPassword carry LocalizedRequired, so model validation
 * treats the rest as optional.
 */
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.ServerRoles
{
    public class SkypeServerRole
    {
        public int ServerId { get; set; }
        public int RoleId { get; set; }
        public string Platform { get; set; }
        public string Status { get; set; }
        public string ServerStatus { get; set; }
        /// <summary>
        /// Ports are ints here, unlike the string ports in the SharePoint model. A non-numeric
        /// posted value fails binding and records a model error.
        /// </summary>
        public int HttpsPort { get; set; }
        public bool IsLoggingEnabled { get; set; }
        public string ServerType { get; set; }
        public int SipPort { get; set; }
        #region Public Members
        public string SelectedSkypeServerType { get; set; }


        public string ServerIp { get; set; }

        public string ServerPool { get; set; }

        public string Version { get; set; }

        public string DomainController { get; set; }

        public string RootOu { get; set; }

        public string SimpleUrlType { get; set; }

        public string SimpleUrlHostHeader { get; set; }

        public string HostHeader { get; set; }

        public string SkypeMeetServerFQDN { get; set; }

        public string SimpleUrlDefaultDomain { get; set; }

        public SelectList SkypeServerTypes { get; set; }

        [LocalizedRequired("skype-server", "JS5")]
        public string HostName { get; set; }

        [LocalizedRequired("skype-server", "JS4")]
        public string AdministratorLogin { get; set; }
        [LocalizedRequired("skype-server", "JS3")]
        [AllowHtml]
        [UIHint("Password")]
        public string AdministratorPassword { get; set; }

        [LocalizedRequired("skype-server", "JS4")]
        public string ADAdmin { get; set; }

        /// <summary>
        /// AllowHtml keeps request validation from rejecting markup-like characters in the
        /// password. UIHint selects the Password editor template.
        /// </summary>
        [LocalizedRequired("skype-server", "JS3")]
        [AllowHtml]
        [UIHint("Password")]
        public string ADAdminPassword { get; set; }

        public string DController { get; set; }

        public string ApplicationService { get; set; }


        #endregion
    }
}
