/*
 * Holds user search filters on top of the paging fields from PaginationDto: name, owner, role,
 * contact details, and the disabled, billing and card flags.
 */
using System.Runtime.Serialization;
using System.Web;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.User
{
    public class UsersSearchDto : PaginationDto
    {
        public string UserName { get; set; }
        public int OwnerId { get; set; }
        /// <summary>
        /// The nullable filters keep a null state that is distinct from either set value.
        /// </summary>
        public int? IsDisabled { get; set; }
        public bool? IsBilling { get; set; }
        public bool? IsDefaultCreditCardEnabled { get; set; }   
        public int RoleId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Company { get; set; }
        public string EmailAddress { get; set; }
        public bool? DirectChild { get; set; }
        public bool ExactNameMatch { get; set; }
        public bool CustomersOnly { get; set; }
        public bool StaffMembersOnly { get; set; }
        /// <summary>
        /// Flag is skipped by serializers that honor IgnoreDataMember, so it is not bound from a
        /// serialized request.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public string Flag { get; set; }
    }
}
