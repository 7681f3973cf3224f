using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Attributes.Validation;

namespace BRARENEX.Workflow.Apis.Models.User
{
    public class AddUserDto : UserUpdateDto
    {
        [Required]
        [RegularExpression(@"^[A-Za-z0-9._-]{1,20}$")]
        public string UserName { set; get; }
        [EmailAddress]
        [Required]
        public string EmailAddress { get; set; }
        /// <summary>
        /// Rejects the default zero, so a role must always be chosen.
        /// </summary>
        [NonZero]
        public int RoleId { get; set; }
        public int OwnerId { set; get; }
        /// <summary>
        /// Skipped by IgnoreDataMember, so the value is set on the server, not read from the
        /// request body.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { set; get; }
        public int? DisabledBy { set; get; }
    }
}
