/*
 * Adds identifiers, names, type, user, unit size, date added and billing method to the
 * AddOnResourcesDto fields for one sold add-on.
 */
using System;

namespace BRARENEX.Workflow.Apis.Models.AddOns
{
    public class SoldAddOnDto : AddOnResourcesDto
    {
        public int SoldAddOnId { get; set; }
        public int SoldPlanId { get; set; }
        public string DisplayName { get; set; }
        public string Type { get; set; }
        public string PlanName { get; set; }
        public string UserName { get; set; }
        public int UnitSize { get; set; }
        public DateTime DateAdded { get; set; }
        public string BillingMethod { get; set; }
    }
}
