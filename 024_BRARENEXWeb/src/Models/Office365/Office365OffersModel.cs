/*
 * Describes the Office 365 offers of one tenant and region. Each Office365OfferModel gives an
 * offer's identity, quantities, billing cycles and enabled services, and takes its status fields
 * from StatusModel.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Office365
{
    public class Office365OffersModel : TemplateModel
    {
        public List<Office365OfferModel> Offers { get; set; }
        public string TenantId { get; set; }
        public string Region { get; set; }
    }

    public class Office365OfferModel : StatusModel
    {
        public string OfferId { get; set; }
        public string SubscriptionId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
        public int Quantity { get; set; }
        public List<string> SupportedBillingCycles;
        /// <summary>
        /// The upper limit for Quantity, which this class does not check Quantity against.
        /// </summary>
        public int MaxQuantity { get; set; }
        public Boolean IsExchangeEnabled { get; set; }
        public Boolean IsSharepointEnabled { get; set; }
        public bool IsUsageBased { get; set; }
        public int ResourceId { get; set; }
    }
}
