/*
 * Editable user fields with validation attributes; AddUserDto and UserDto extend it, so these
 * rules also apply on create.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;
namespace BRARENEX.Workflow.Apis.Models.User
{
    public class UserUpdateDto : StatusDto
    {
        public int UserId { get; set; }

        [EmailAddress]
        [Required]
        public string EmailAddress { get; set; }

        /// <summary>
        /// Required, at most 128 characters, and must also pass the ComplexPassword rule.
        /// </summary>
        [Encrypt]
        [Required]
        [MaxLength(128)]
        [ComplexPassword]
        public string Password { get; set; }

        public string Description { get; set; }
        public int IsDisabled { get; set; }
    }
}
