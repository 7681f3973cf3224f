/*
 * Holds one tax rule (name, rate, optional country and state ids and names) and derives text for
 * display from it. The status text comes only from IsDisabled, and the blank display values come
 * only from placeholder country names. NewState's required check depends on IsExisting, so a form
 * posts state data both as an existing choice and as new text.
 */
using BRARENEX.Web.Attributes.Validation;
using static BRARENEX.Web.Common.Localizer;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
namespace BRARENEX.Web.Models.BillingConfig
{
    public class TaxRuleModel : Shared.TemplateModel
    {   
        private CaptionDelegate constraint { get; set; }

        public int TaxRuleId { get; set; }

        [LocalizedRequired("tax-rule", "JS1")]        
        public string TaxRuleName { get; set; }

        public decimal TaxRate { get; set; } = 0;
        public int? Country { get; set; } = null;

        public int? StateId { get; set; } = null;

        public string StateName { get; set; }
        public string CountryName { get; set; }

        public string State { get; set; }

        public string TaxStatusString
        {
            get
            {
                return this.IsDisabled ? "Disabled" : "Active";
            }
        }
        /// <summary>
        /// Keeps this copy of TaxStatusString out of data-contract serialization, so the status is
        /// written once.
        /// </summary>
        [IgnoreDataMember]
        public string TaxStatus
        {
            get
            {
                return this.TaxStatusString;
            }
        }
        public string DisplayCountry
        {
            get
            {
                 // Only "None" is blanked here, while DisplayState also blanks for "Nothing", so a
                 // "Nothing" country still shows its name.
                 return this.CountryName == "None" ? "" : this.CountryName;
            }
        }
        public string DisplayState
        {  
            get
            {
               // Returns State, not StateName; with CountryName "None" and State "X" it gives "".
               return this.CountryName == "None" || this.CountryName == "Nothing" ? "" : this.State;
            }
        }
        [RequiredIfNot("IsExisting", "1", "billing-profile", "JS10")]
        public string NewState { get; set; }
        public string ExistingState { get; set; }
        public string IsExisting { get; set; }

        public bool IsDisabled { get; set; } = false;
        public int OwnerId { get; set; } = 0;

    }
    
}
