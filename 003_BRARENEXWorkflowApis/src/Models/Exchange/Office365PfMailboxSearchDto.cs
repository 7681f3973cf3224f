/*
 * Only OrganizaionId is serialized. OrganizationMSOLId and ServerRoleId are excluded and keep
 * their defaults unless code sets them.
 */
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class Office365PfMailboxSearchDto
    {
        public int OrganizaionId { get; set; }

        [IgnoreDataMember]
        public string OrganizationMSOLId { get; set; }

        [IgnoreDataMember]
        public int ServerRoleId { get; set; }
    }
}
