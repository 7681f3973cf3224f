using BRARENEX.Web.Attributes.Validation;
using System.Collections.Generic;
using BRARENEX.Web.Models.Gateway;
using BRARENEX.Web.Models.User;

namespace BRARENEX.Web.Models.Payment
{
    /// <summary>
    ///Record payment  form model.
    /// </summary>
    public class PaymentFormModel : BillingProfileModel
    {

        #region Constructors

        /// <summary>
        ///Initialize new Payment model.
        /// </summary>
        public PaymentFormModel()
        {
        }

        /// <summary>
        ///Initialize new Payment form model
        /// </summary>
        /// <param name="model">Payment model</param>
        public PaymentFormModel(PaymentFormModel model)
        {
            // Only the profile list and gateway selection are carried over. SelectedProfileId,
            // AmountToPay, PaymentGatewayID and the inherited address fields keep their defaults,
            // so the amount must be entered again.
            BillingProfiles = model.BillingProfiles;
            PaymentGateway = model.PaymentGateway;
            // This has to be copied explicitly, because the property initializer sets true and
            // would otherwise replace a false from the source model.
            IsHtmlGateway = model.IsHtmlGateway;
        }

        /// <summary>
        ///Initialize new Payment model
        /// </summary>
        /// <param name="model">balance form data</param>
        public PaymentFormModel(BillingProfileModel model)
        {
            // Only the address and invoicing settings of the billing profile are copied. The
            // gateway fields, the amount and the selected profile id keep their defaults, so
            // IsHtmlGateway stays true here.
            FirstName = model.FirstName;
            MiddleName = model.MiddleName;
            LastName = model.LastName;
            BillingAddress = model.BillingAddress;
            Address2 = model.Address2;
            BillingCity = model.BillingCity;
            ZipCode = model.ZipCode;
            State = model.State;
            Country = model.Country;
            FixPhysicalAddress = model.FixPhysicalAddress;
            // The invoicing flags and VatId are copied along with the address so the recorded
            // payment keeps the profile's billing options.
            EnableMonthlyInvoiceBilling = model.EnableMonthlyInvoiceBilling;
            EmailInvoice = model.EmailInvoice;
            PurchaseOrderRequired = model.PurchaseOrderRequired;
            VatId = model.VatId;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        ///Get and set Billing Profile id.
        /// </summary>
        public int SelectedProfileId { get; set; }

        /// <summary>
        ///BillingProfiles
        /// </summary>
        public BillingProfilesModel BillingProfiles { get; set; }

        /// <summary>
        ///Get and set PaymentGateway.
        /// </summary>
        public string PaymentGateway { get; set; }

        /// <summary>
        ///Get and set Amount.
        /// </summary>
        [LocalizedRequired("billing-profile", "JS18")]
        public decimal AmountToPay { get; set; }

        /// <summary>
        ///arrears
        /// </summary>
        public int Arrears { get; private set; }

        /// <summary>
        ///PaymentGatewayID
        /// </summary>
        public int PaymentGatewayID { get; set; }

        /// <summary>
        ///IsHtmlGateway
        /// </summary>
        public bool IsHtmlGateway { get; set; } = true;

        /// <summary>
        ///Gets and sets GatewayCustomVars
        /// </summary>
        private IList<GatewayCustomVariableModel> GatewayCustomVars { get; set; }
        #endregion Properties
    }
}
