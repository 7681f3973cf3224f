using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Web;
using BRARENEX.Web.Attributes.Validation;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.Organizations
{
    /// <summary>
    /// Model for importing an existing organization; only SystemName and MailDomainName carry
    /// required-field validation, so the ids and owner fields arrive unvalidated.
    /// </summary>
    public class ImportOrganizationModel : TemplateModel
    {
        public int OrganizationId { get; set; }
        public int MailboxDatabaseId { get; set; }

        public int OwnerId { get; set; }
        public int ServerRoleId { get; set; }

        public string RoleName { get; set; }

        /// <summary>
        /// Validation messages come from the localizer by page key and caption key, not from
        /// literal text.
        /// </summary>
        [LocalizedRequired("import-organization", "JS1")]
        public string SystemName { get; set; }
        public string OwnerName { get; set; }

        [LocalizedRequired("import-organization", "JS2")]
        public string MailDomainName { get; set; }
    }
}
