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
        /// <summary>
        /// How many line URIs the user may add on the role (0: as many as wanted), and how many are added.
        /// </summary>
        public int LineUriQuota { get; set; }
        public int LineUriCount { get; set; }
    }
}
