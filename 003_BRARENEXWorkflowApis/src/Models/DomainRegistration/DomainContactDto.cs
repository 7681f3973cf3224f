using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.DomainRegistration
{
    /// <summary>
    /// Contact details for one domain; RegistrationId and DomainName tie the contact to a
    /// registration, and ContactType separates the contacts of the same domain.
    /// </summary>
    public class DomainContactDto
    {
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string ContactType { get; set; }
        public string Country { get; set; }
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
    }
}
