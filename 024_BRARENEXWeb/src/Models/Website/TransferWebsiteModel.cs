/*
 * Carries a website transfer request: the site, a new owner whose id must be at least 1 under
 * range validation, a server role, and user and display names.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Website
{
    public class TransferWebsiteModel : TemplateModel
    {
        public int WebsiteId { get; set; }

        [Range(1, int.MaxValue)] public int OwnerId { get; set; }

        public int ServerRoleId { get; set; }

        /// <summary>
        /// Defaults to true; UserName's RequiredIf attribute is keyed on this flag.
        /// </summary>
        public bool AddForMe { get; set; } = true;

        [RequiredIf("AddForMe", "false", "add-vm", "JS14")]
        public string UserName { get; set; }

        [LocalizedRequired("add-vm", "JS15")]
        public string DisplayName { get; set; }

        public string OwnerName { get; set; }
    }
}
