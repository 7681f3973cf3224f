using BRARENEX.Workflow.Apis.Models.Shared;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.SharePoint
{
    public class SharePointUserChangePasswordDto : StatusDto
    {
        public int SPUserId { get; set; }
        public int SiteId { get; set; }
        public string UserName { get; set; }

        /// <summary>
        /// Password is the only validated member; SPUserId and SiteId stay zero when omitted.
        /// </summary>
        [Required]
        public string Password { get; set; }

        /// <summary>
        /// Lets the site's administrator login have its password changed too.
        /// </summary>
        public bool IsOverrideAdminResetRestriction { get; set; }
    }
}
