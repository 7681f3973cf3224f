using System.ComponentModel.DataAnnotations;

namespace BRARENEX.DAL.Entity
{
    /// <summary>
    /// A user's Skype for Business counts on one server role (table skypequota), kept up to date by
    /// SkypeQuotaTransaction after each add or delete.
    /// </summary>
    public class SkypeQuota
    {
        [Key]
        public int SkypeQuotaId { get; set; }
        public int ApiUserId { get; set; }
        public int ServerRoleId { get; set; }
        public int SipFederatedDomainCount { get; set; }
    }
}
