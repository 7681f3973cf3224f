using System.ComponentModel.DataAnnotations;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// The hosted Exchange organization a mailbox record belongs to: its tag and its contact's
    /// e-mail, which mailbox searches filter on.
    /// </summary>
    public class ExchangeHostedOrganization
    {
        [Key]
        public int ExchangeHostedOrganizationId { get; set; }
        public string TagName { get; set; }
        public string ContactPersonEmail { get; set; }
    }
}
