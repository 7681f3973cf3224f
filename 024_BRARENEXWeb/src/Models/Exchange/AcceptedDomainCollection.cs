using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// A mail contact's email addresses as its addresses page lists them.
    /// </summary>
    public class AcceptedDomainCollection : List<ExchangeMailContactEmailAddressModel>
    {
        public AcceptedDomainCollection(IEnumerable<ExchangeMailContactEmailAddressModel> addresses)
            : base(addresses)
        {
        }
    }

    /// <summary>
    /// A mail contact's email addresses as the back end answers them.
    /// </summary>
    public class MailContactEmailAddressesModel : StatusModel
    {
        [JsonProperty("EmailAddresses")]
        public IList<ExchangeMailContactEmailAddressModel> AcceptedDomains { get; set; } = new List<ExchangeMailContactEmailAddressModel>();
    }
}
