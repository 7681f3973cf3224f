/*
 * Holds paging settings plus the user and server role filters for a mailbox database search.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
    //For searching purposes
    public class ExgMailboxDatabaseSearchModel : PaginationModel
    {

        public int UserId { get; set; }
        public string UserName { get; set; }
        public int ServerRoleId { get; set; }

    }
}
