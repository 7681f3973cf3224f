/*
 * Holds the sold plan and add-on ids plus the add-on resource models that go with them.
 */
namespace BRARENEX.Web.Models.AddOns
{
    using System.Collections.Generic;
    using Shared;

    public class SellAddOnModel:TemplateModel
    {
        public int SoldPlanId { get; set; }
        public int SoldAddOnId { get; set; }
        public IList<AddOnResourcesModel> AddOns { get; set; }
    }
}
