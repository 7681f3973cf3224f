/*
 * Carries a new password for the user with this id.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Office365
{
    public class Office365UserPasswordDto : StatusDto
    {
        /// <summary>
        /// [Required] rejects null and, by default, an empty string.
        /// </summary>
        [Required]
        public string Password { get; set; }

        [Required]
        public int UserId { get; set; }
    }
}
