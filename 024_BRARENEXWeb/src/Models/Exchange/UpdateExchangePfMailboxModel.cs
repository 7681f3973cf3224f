using System.Web;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// Update payload carrying only the name and hierarchy flag, so the database cannot be changed
    /// through it.
    /// </summary>
    public class UpdateExchangePfMailboxModel
    {
        public int ServerRoleId { get; set; }
        public string PfMailboxName { get; set; }
        public bool ExcludeFromServingHierarchy { get; set; }

        /// <summary>
        /// The mailbox's number in the role's list, the number of its mailbox database and its user.
        /// </summary>
        public int ID { get; set; }
        public int MailboxServerID { get; set; }
        public int UserID { get; set; }
    }
}
