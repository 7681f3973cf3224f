using System.ComponentModel.DataAnnotations;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// The disclaimer an Exchange organization's transport rule adds to the mail of its recipients
    /// (one an organization).
    /// </summary>
    public class ExchangeMailDisclaimer : BusinessBaseObject
    {
        [Key]
        public int MailDisclaimerId { get; set; }
        public int OrganizationId { get; set; }
        public string DisplayName { get; set; }
        public string RecipientLocation { get; set; }
        public string DisclaimerText { get; set; }
        public string Location { get; set; }
        public string FallbackAction { get; set; }
        public bool IsDisabled { get; set; }
        public int OwnerId { get; set; }
        public int AddedBy { get; set; }
    }
}
