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
    }
}
