/*
 * Plain holder of three search criteria: a server role id, a user id and an assigned-only flag.
 */
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
    public class ExchangePfMailboxSearchModel
    {
        public int ServerRoleId { get; set; }
        public int UserId { get; set; }
        public bool AssignedOnly { get; set; }
    }
}
