/*
 * Carries the resource id, quantity and billing details for an add-on resource. Quantity is marked
 * with LocalizedRequired, given the "resource-manager" and "JS1" arguments.
 */
using BRARENEX.Common.Constants;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Plan;
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace BRARENEX.Web.Models.AddOns
{
    public class AddOnResourcesModel : TemplateModel
    {
        public int ResourceId { get; set; }

        [LocalizedRequired("resource-manager", "JS1")]
        public int Quantity { get; set; }
        public bool IsComposite { get; set; }
        public SoldItemBillingDetailsModel BillingDetails { get; set; }
    }
}
