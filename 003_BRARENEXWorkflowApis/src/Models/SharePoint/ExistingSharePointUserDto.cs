using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.SharePoint
{
    /// <summary>
    /// Use this dto to add an existing User to Sharepoint.
    /// </summary>
    public class ExistingSharePointUserDto
    {
        /// <summary>
        /// Only SiteId is validated; the organization, owner and role fields are optional on input
        /// and may arrive as zero.
        /// </summary>
        [Required]
        public int SiteId { get; set; }
        public int OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public int OwnerId { get; set; }
        public int ServerRoleId { get; set; }
    }
}
