/*
 * Paged search of server pools by role. UserId is excluded from data-contract serialization.
 */
using System.Runtime.Serialization;
using System.Web;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class UserServerPoolSearchDto : PaginationDto
    {
        [IgnoreDataMember]
        public int UserId { get; set; }
        public int ServerRoleId { get; set; }
    }
}
