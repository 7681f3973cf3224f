/*
 * Holds a server role, a user and an AssignedOnly flag that starts as true.
 */
namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangePfMailboxSearchDto
    {
        public int ServerRoleId { get; set; }

        public int UserId { get; set; }

        public bool AssignedOnly { get; set; } = true;
    }
}
