using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// Request to delete one shared mail folder.
    /// </summary>
    public class ExchangePublicFolderDeleteDto : StatusDto
    {
        [Required]
        public int PublicFolderId { get; set; }
        /// <summary>
        /// Not serialized, so callers cannot supply it.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        public int OrganizationId { get; set; }

        /// <summary>
        /// The organization the folder's resources belong to.
        /// </summary>
        [IgnoreDataMember]
        public ResourceParametersDto ResourceParameters => new ResourceParametersDto { OrganizationId = OrganizationId };

        /// <summary>
        /// The folder's workflow resource.
        /// </summary>
        public System.Guid ResourceId { get; set; }

        public string DisplayName { get; set; }

        /// <summary>
        /// Equal to OrganizationType.PublicFolder for a shared mailbox.
        /// </summary>
        public int Sid { get; set; }
    }
}
