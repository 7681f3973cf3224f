using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// One address of a mail contact, tied to it by ExchangeMailContactId.
    /// </summary>
    public class ExchangeMailContactEmailAddressModel : TemplateModel
    {
        public int ExchangeMailContactId { get; set; }
        
        public string EmailAddress { get; set; }

        public bool IsPrimary { get; set; }
    
        /// <summary>The domain part the address list offers (e.g. "SMTP:").</summary>
        public string DomainName { get; set; }
    }
}
