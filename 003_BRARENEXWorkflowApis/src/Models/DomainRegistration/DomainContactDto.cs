/*
 * Flat contact record for a domain registration, mixing general contact fields, registration
 * credentials, domain name parts and a second Registrant-prefixed set; every property is a string
 * except RegistrationId.
 */
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.DomainRegistration
{
    public class DomainContactDto
    {
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string ContactType { get; set; }
        public string Country { get; set; }
        /// <summary>
        /// The property name is spelled CountryAbbrevation, and serialized payloads and callers
        /// must use that exact spelling.
        /// </summary>
        public string CountryAbbrevation { get; set; }
        public string EmailAddress { get; set; }
        public string Fax { get; set; }
        public string FName { get; set; }
        public string LName { get; set; }
        public string Organization { get; set; }
        public string Phone { get; set; }
        public string PhoneExt { get; set; }
        public string PostalCode { get; set; }
        public string StateProvince { get; set; }
        public string DomainName { get; set; }
        public int RegistrationId { get; set; }
        /// <summary>
        /// UserId is a string here, unlike the int UserId in the other DTOs, so values need
        /// converting between them.
        /// </summary>
        public string UserId { get; set; }
        public string UserPassword { get; set; }
        /// <summary>
        /// These two parts are stored separately from DomainName, and nothing here keeps them
        /// consistent.
        /// </summary>
        public string SecondLevelDomain { get; set; }
        public string TopLevelDomain { get; set; }
        /// <summary>
        /// The Registrant-prefixed fields sit beside the general contact fields, with no code
        /// choosing between them.
        /// </summary>
        public string RegistrantEmailAddress { get; set; }
        public string RegistrantFirstName { get; set; }
        public string RegistrantLastName { get; set; }
        public string RegistrantJobTitle { get; set; }
        public string RegistrantAddress1 { get; set; }
        public string RegistrantPhone { get; set; }
        public string RegistrantPostalCode { get; set; }
        public string RegistrantCity { get; set; }
        public string RegistrantCountry { get; set; }
    }
}
