using System.Collections.Generic;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class AssignExgMailboxDatabasesDto : StatusDto
    {
        /// <summary>
        /// Databases to assign to the user identified by UserId.
        /// </summary>
        public IList<AssignExchangeDatabaseDto> MailboxDatabases { get; set; }

        public int UserId { get; set; }

        /// <summary>
        /// The server role whose databases the list gives the user (those of it not in the list are
        /// taken away, all of them for an empty list).
        /// </summary>
        public int ServerRoleId { get; set; }

        /// <summary>
        /// Excluded from serialization, so it is never read from or written to the JSON body.
        /// </summary>
        [IgnoreDataMember]
        public int AddedBy { get; set; }
    }
}
