/*
 * Adds user, server-role and user-name filters to the inherited paging fields.
 */
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExgMailboxDatabaseSearchDto : PaginationDto
    {
        /// <summary>
        /// UserId and ServerRoleId are skipped by serializers that honor IgnoreDataMember.
        /// </summary>
        [IgnoreDataMember]
        public int UserId { get; set; }

        [IgnoreDataMember]
        public int ServerRoleId { get; set; }

        public string UserName { get; set; }
    }
}
