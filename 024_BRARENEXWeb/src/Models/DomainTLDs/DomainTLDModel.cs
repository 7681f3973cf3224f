/*
 * Holds one domain TLD record for a template-based page: its identifiers, name, registrar, three
 * prices and two lists of price models, with LocalizedRequired attributes on the name and the
 * transfer price.
 */
using System.Collections.Generic;
using System.Web;

using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Common;
using static BRARENEX.Web.Common.Localizer;

using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.DomainTLDs
{
    public class DomainTLDModel : TemplateModel
    {
        private CaptionDelegate Caption { get; set; }

        public int TLDId { get; set; }
        public int UserId { get; set; }
        public int DomainRegId { get; set; }

         [LocalizedRequired("add-tld", "JS1")]
        public string TLDName { get; set; }
        public string DomainRegistrar { get; set; }
        public double Price { get; set; }
        public double RenewalPrice { get; set; }
        [LocalizedRequired("add-tld", "JS4")]
        public double TransferPrice { get; set; }

        /// <summary>
        /// TLDPrices and TLDRenewalPrices use the same price model type but are kept as separate
        /// lists, and either stays null until assigned.
        /// </summary>
        public IList<DomainTLDPriceModel> TLDPrices { get; set; }

        public IList<DomainTLDPriceModel> TLDRenewalPrices { get; set; }

    }
}
