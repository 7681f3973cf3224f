/*
 * Holds the form data for adding or updating a resource, with required checks tied to
 * resource-manager keys and billing prices kept in a nested model that carries its own required
 * checks.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
using System.Web;

namespace BRARENEX.Web.Models.Resource
{
    public class AddUpdateResourceModel : TemplateModel
    {
        public int ResourceId { get; set; }
        public string SystemName { get; set; }

        /// <summary>
        /// The condition compares IsComposite with false, so DisplayName is required only for
        /// non-composite resources; because IsComposite starts as true, a new model skips this
        /// check until it is set to false.
        /// </summary>
        [RequiredIf("IsComposite", Attributes.Validation.Enums.Operator.EqualTo, false, "resource-manager", "JS2")]
        public string DisplayName { get; set; }
        /// <summary>
        /// This getter always returns null, and there is no setter, so form binding can never fill
        /// it.
        /// </summary>
        public string ResName => null;
        public string SellResName => null;
        public string Platform { get; set; }
        public string Decription { get; set; }
        public int UserId { get; set; }

        [LocalizedRequired("resource-manager", "JS3")]
        public int DefaultUnit { set; get; }

        /// <summary>
        /// This default of true is what switches off the DisplayName requirement above.
        /// </summary>
        public bool IsComposite { get; set; } = true;

        public ResourceBillingDetailsModel  BillingDetails { get; set; }

    }


    public class ResourceBillingDetailsModel
    {
        public int ItemRecurringDurationId { get; set; }

        [LocalizedRequired("resource-manager", "JS9")]
        public decimal DefaultSetupPrice { set; get; }

        [LocalizedRequired("resource-manager", "JS8")]
        public decimal DefaultRecurringPrice { set; get; }
        public int RecurringDurationId { get; set; }
    }
}
