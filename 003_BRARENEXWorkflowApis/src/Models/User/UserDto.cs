using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
namespace BRARENEX.Workflow.Apis.Models.User
{
    public class UserDto : AddUserDto
    {
        public string RoleName { set; get; }
        /// <summary>
        /// The organization the user acts in: the first one the user owns; 0 when none.
        /// </summary>
        public int OrganizationId { set; get; }
        /// <summary>
        /// These flags default to true when a client leaves them out.
        /// </summary>
        public bool IsSubadmin { set; get; } = true;
        public bool SkipQuotaCheck { set; get; } = true;
        public string FullName { set; get; }

        public string OwnerName { set; get; }

        [IgnoreDataMember]
        public bool IsHost { set; get; } = true;
        [IgnoreDataMember]
        public int OwnerRoleId { set; get; }
        /// <summary>
        /// Left out of the JSON entirely when null instead of written as null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string UserRoleSystemName { set; get; }
        public string BillingStatus { set; get; }

        /// <summary>
        /// The user's roles, when they are asked for.
        /// </summary>
        public IList<UserRoleDto> UserRoles { set; get; }
    }
}
