using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// The transport rule of an Exchange organization that rejects mail from the blocked domains
    /// (one an organization).
    /// </summary>
    public class ExchangeBlockedDomainRule : BusinessBaseObject
    {
        public int BlockedDomainId { get; set; }
        public string RuleName { get; set; }
        public string SentToScope { get; set; }
        public string FromAddressMatchesPatterns { get; set; }
        public string RejectMessageReasonText { get; set; }
        public bool Enabled { get; set; }
        public int OrganizationId { get; set; }
        public int OwnerId { get; set; }
        public int AddedBy { get; set; }
        public int ModifiedBy { get; set; }
    }
}
