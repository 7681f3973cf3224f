/*
 * View model for configuring a CRM server role in an MVC form, holding account, domain, port and
 * reporting settings. Most user-entered fields carry LocalizedRequired with the "crm-server"
 * section and a message key. ConfirmPassword is instead tied to UserPassword through EqualTo.
 */
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.ServerRoles
{
    public class CrmServerRole
    {
        public int ServerId { get; set; }
        public int RoleId { get; set; }
        public string AuthenticationType { get; set; }
        public bool IsLoggingEnabled { get; set; }
        public string LabelName { get; set; }
        public string OrganizationName { get; set; }
        public string SMTPServerIP { get; set; }
        public int SMTPServerPort { get; set; }
        public string ServerType { get; set; }
        public string SelectedCrmServerType { get; set; }

        /// <summary>
        /// The initializer makes this true on every new instance, so it stays true when a bound
        /// form posts no value for it.
        /// </summary>
        public bool DefaultAuthentication { get; set; } = true;

        [LocalizedRequired("crm-server", "JS1")]
        public string UserName { get; set; }

        [AllowHtml]
        [UIHint("Password")]
        [LocalizedRequired("crm-server", "JS7")]
        public string UserPassword { get; set; }

        /// <summary>
        /// EqualTo names UserPassword as the property to compare against and uses key JS8;
        /// ConfirmPassword has no LocalizedRequired of its own.
        /// </summary>
        [UIHint("Password")]
        [AllowHtml]
        [EqualTo("UserPassword", "crm-server", "JS8")]
        public string ConfirmPassword { get; set; }

        [LocalizedRequired("crm-server", "JS2")]
        public string DomainName { get; set; }

        /// <summary>
        /// Held as a string, unlike the int SMTPServerPort.
        /// </summary>
        [LocalizedRequired("crm-server", "JS3")]
        public string Serverport { get; set; }

        public string BindingType { get; set; }

        [LocalizedRequired("crm-server", "JS4")]
        public string InternetFacingDomain { get; set; }

        [LocalizedRequired("crm-server", "JS5")]
        public string SqlReportServerUrl { get; set; }

        [LocalizedRequired("crm-server", "JS6")]
        public string DomainController { get; set; }

        [LocalizedRequired("crm-server", "JS9")]
        public string RootOu { get; set; }

        /// <summary>
        /// MVC SelectList of drop-down options, not set anywhere in this class.
        /// </summary>
        public SelectList CrmServerTypes { get; set; }
    }
}
