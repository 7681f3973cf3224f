using System.Collections.Generic;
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

        /// <summary>
        /// Roles to give the new user besides RoleId; only the host may give the host's and the
        /// reseller's roles.
        /// </summary>
        public List<int> RoleIds { get; set; }

        /// <summary>
        /// The users the new user is made by (ParentId) and for (OwnerId), set on the server.
        /// </summary>
        public int ParentId { get; set; }
        [IgnoreDataMember]
        public string EncryptedPassword { get; set; }
        public int? AddedBy { get; set; }
        public int? ModifiedBy { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public string UniqueCode { get; set; }
        public string IpAddress { get; set; }

        /// <summary>
        /// Send the new user the account-creation e-mail, the set-password link, and give it its
        /// role's default permissions.
        /// </summary>
        public bool DoSendEmail { get; set; }
        public bool SendSetPasswordLink { get; set; }
        public bool AddDefaultPermissions { get; set; }
    }
}
