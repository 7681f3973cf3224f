using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// Message size limits, display name and address-book visibility for a shared mail folder.
    /// </summary>
    public class ExchangePublicFolderAdvancedPropertiesDto : StatusDto
    {
        /// <summary>
        /// The organization of the folder.
        /// </summary>
        public int OrganizationId { get; set; }

        public int PublicFolderId { get; set; }
        [Required]
        public int MaxIncomingMsgSize { get; set; }
        [Required]
        public int MaxOutgoingMsgSize { get; set; }
        [Required]
        public string DisplayName { get; set; }
        public bool HideFromAddressBook { get; set; }

        /// <summary>
        /// The addresses of the users and groups that may send as the folder.
        /// </summary>
        public System.Collections.Generic.List<string> SendAsAllowed { get; set; }
    }
}
