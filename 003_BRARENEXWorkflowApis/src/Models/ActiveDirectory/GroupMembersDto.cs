/*
 * Carries a group's recipient addresses, with server role, organization, group name and OU path
 * marked IgnoreDataMember so serializers honoring data-contract attributes skip them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.ActiveDirectory
{
    public class GroupMembersDto
    {
        public IList<string> RecipientsAddresses { get; set; }

        [IgnoreDataMember]
        public int ServerRoleId { get; set; }
        [IgnoreDataMember]
        public int OrganizationId { get; set; }
        [IgnoreDataMember]
        public string GroupName { get; set; }
        [IgnoreDataMember]
        public string GroupOUPath { get; set; }

        /// <summary>
        /// SubOuName has no IgnoreDataMember, so it is serialized.
        /// </summary>
        public string SubOuName { get; set; }
    }
}
