/*
 * Input for selling a plan to a user, with validation attributes on the plan id, the user id and
 * the quantity.
 */
namespace BRARENEX.Workflow.Apis.Models.Plan
{
    using BRARENEX.Workflow.Apis.Attributes.Validation;
    using System.ComponentModel.DataAnnotations;

    public class SellPlanDto
    {        
        [NonZero]       public int                        PlanId              { get; set; }
        [NonZero]       public int                        UserId              { get; set; }

        /// <summary>
        /// DataAnnotations range check covering 1 to 999 inclusive, so a quantity of 0 or 1000
        /// fails validation.
        /// </summary>
        [Range(1, 999)] 
        public int Quantity { get; set; }

        public SoldPlanBillingDetailDto                   BillingDetails      { get; set; }
    }
}
