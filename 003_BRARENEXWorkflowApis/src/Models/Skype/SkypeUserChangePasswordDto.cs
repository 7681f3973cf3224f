/*
 * Holds a request to change one Skype user's password, with the user id and new password marked
 * required for validation.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class SkypeUserChangePasswordDto : StatusDto
    {
        [Required]
        public int SkypeUserId { get; set; }
        [Required]
        public string Password { get; set; }
        public string SkypeUserName { get; set; }
        /// <summary>
        /// IgnoreDataMember keeps this and ServerRoleId out of data-contract serialization.
        /// </summary>
        [IgnoreDataMember]
        public int OrganizationId { get; set; }
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }

        /// <summary>
        /// The user (its service id) whose password changes.
        /// </summary>
        public int ServiceId { get; set; }
    }
}
