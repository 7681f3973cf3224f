/*
 * Pairs a sold add-on's id with its billing details, and adds no validation attributes of its own.
 */
using BRARENEX.Common.Constants;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Plan;
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace BRARENEX.Web.Models.AddOns
{
    public class AddUpdateSoldAddOnModel : TemplateModel
    {
        public int SoldAddOnId { get; set; }
        public SoldItemBillingDetailsModel BillingDetails { get; set; }
    }
}
