/*
 * Form data for adding a registered domain, carrying registrant, registration, user and owner ids;
 * its validation attributes are given a section name and a message key.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Attributes.Validation.Enums;

namespace BRARENEX.Web.Models.RegisteredDomains
{
    public class AddDomainModel : Shared.TemplateModel
    {
        public int RegistrantId { get; set; }

        public int RegistrationId { get; set; }

        public int UserId { get; set; }
        
        public int OwnerId { get; set; }

        [LocalizedRequired("add-registereddomain", "JS1")]
        public string DomainName { get; set; }

        /// <summary>
        /// The attribute's arguments make OwnerName required only when AddForMe is false, so adding
        /// for oneself needs no owner name.
        /// </summary>
        [RequiredIf("AddForMe", Operator.EqualTo, false, "add-registereddomain", "JS2")]
        public string OwnerName { get; set; }

        public bool AddForMe { get; set; }
    }
}
