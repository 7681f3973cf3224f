/*
 * Reseller name server settings for a template view. The primary and secondary servers and the
 * email carry LocalizedRequired attributes. The third and fourth servers and the enable flag carry
 * none.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

#pragma warning disable 1591

namespace BRARENEX.Web.Models.Dns
{
    public class ResellerDnsModel : TemplateModel
    {
        public int ResellerDnsId { get; set; }
        public int OwnerId { get; set; }

        /// <summary>
        /// Each attribute takes a section name and a key, here "reseller-dns" with JS1 to JS3, the
        /// same pattern CustomFieldModel uses.
        /// </summary>
        [LocalizedRequired("reseller-dns", "JS1")]
        public string PNameServer { get; set; }

        [LocalizedRequired("reseller-dns", "JS2")]
        public string SNameServer { get; set; }
        public string NameServer3 { get; set; }
        public string NameServer4 { get; set; }

        [LocalizedRequired("reseller-dns", "JS3")]
        public string EmailAddress { get; set; }
        public bool IsResellerEnable { get; set; }

        public ResellerDnsModel()
        {
        }

    }
}
