/*
 * Carries one member's login, which validation requires to be non-null and non-empty.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365
{
    public class Office365SharePointGroupMemberDto : StatusDto
    {
        [Required]
        public string UserLogin { get; set; }
    }
}
