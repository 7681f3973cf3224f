/*
 * Holds one user's billing profile for the web layer: name, address, contact details, card and
 * gateway data, credit and discount amounts, and invoicing flags. Validation attributes mark which
 * inputs must be filled in, and the state name's rule depends on the value of IsExisting. FullName
 * is computed from the name parts rather than stored. The static Bflag is the only state shared
 * between instances.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Common;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;
using System;
using System.Collections.Generic;
using System.Web;


namespace BRARENEX.Web.Models.User
{
    public class BillingProfileModel : TemplateModel
    {
        /// <summary>
        /// Backing field for CustomFields. The setter stores whatever list reference it is given,
        /// so it stays null until assigned.
        /// </summary>
        IList<UserCustomFieldModel> _customFields;

        public IList<UserCustomFieldModel> CustomFields
        {
            get { return _customFields; }
            set { _customFields = value; }
        }
		
		private CaptionDelegate Localize { get; set; }
        private string UpdateType;
        /// <summary>
        /// Static, so every BillingProfileModel in the process shares this one value. It starts as
        /// true, and setting Bflag on any code path changes it for all instances.
        /// </summary>
        private static bool _bflag = true;

        public static bool Bflag
        {
            get { return _bflag; }
            set { _bflag = value; }
        }

        public int BillingProfileId { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }        
        [LocalizedRequired("billing-profile", "JS11")]
        public string FirstName { get; set; }
        [LocalizedRequired("billing-profile", "JS12")]
        public string LastName { get; set; }
        public string MiddleName { get; set; }
        [LocalizedRequired("billing-profile", "JS2")]
        public string BillingAddress { get; set; }
        /// <summary>
        /// Second line of the billing address.
        /// </summary>
        public string Address2 { get; set; }
        [LocalizedRequired("billing-profile", "JS3")]
        public string BillingCity { get; set; }
        public string State { get; set; }                       
        /// <summary>
        /// This rule is tied to IsExisting and the literal "1". IsExisting is a string, so the
        /// value is text rather than a number or bool.
        /// </summary>
        [RequiredIfNot("IsExisting", "1", "billing-profile", "JS10")]
        public string NewState { get; set; }
        public string ExistingState { get; set; }
        public string IsExisting { get; set; }
        [LocalizedRequired("billing-profile", "JS5")]
        public int Country { get; set; }
        public int StateId { get; set; }
        [LocalizedRequired("billing-profile", "JS4")]
        public string ZipCode { get; set; }  
        [LocalizedRequired("billing-profile", "JS6")]
        public string BillingPhone { get; set; }
        public string BillingFax { get; set; }
        [LocalizedRequired("billing-profile", "JS1")]
        public string BillingEmail { get; set; }
        public string CreditCardNo { get; set; }
        public string CreditCardType { get; set; }
        public int CreditCardTypeId { get; set; }
        public string Cvv2 { get; set; }
        /// <summary>
        /// The setter is private, so code outside this class can read the status but cannot assign
        /// it.
        /// </summary>
        public string CreditCardStatus { get; private set; }
        public bool IsEnabled { get; set; }
        public bool IsHtml { get; set; }
        public int GatewayId { get; set; }
        public string GatewayName { get; set; }
        public decimal CreditLimit { get; set; }
        public decimal DefaultDiscount { get; set; }
        public decimal ReferralDiscount
        {
            get;
            set;
        }

        /// <summary>
        /// Joins the two parts with one space, so "Ann" and "Lee" give "Ann Lee". MiddleName is not
        /// included. Null parts concatenate as empty, so two nulls give " ".
        /// </summary>
        public string FullName { get { return this.FirstName + " " + this.LastName; } }

        /// <summary>
        /// Month and Year are stored separately from ExpireDate. This class never derives one from
        /// the other, so callers must keep them consistent.
        /// </summary>
        public int Month { get; set; }
        public int Year { get; set; }

        public DateTime ExpireDate { get; set; }

        public bool IsDefault { get; set; }

        /// <summary>
        /// Whether the billing address is the customer's fixed physical address.
        /// </summary>
        public bool FixPhysicalAddress { get; set; }

        /// <summary>
        /// Whether the customer is invoiced once a month.
        /// </summary>
        public bool EnableMonthlyInvoiceBilling { get; set; }

        /// <summary>
        /// Whether invoices are sent to the billing e-mail address.
        /// </summary>
        public bool EmailInvoice { get; set; }

        /// <summary>
        /// Whether a purchase order number is required with each payment.
        /// </summary>
        public bool PurchaseOrderRequired { get; set; }

        /// <summary>
        /// The customer's VAT identification number.
        /// </summary>
        public string VatId { get; set; }

        // Constructors
        public BillingProfileModel()
        {
        }

        public BillingProfileModel(BillingProfileModel model)
        {
        }        
    }
}
