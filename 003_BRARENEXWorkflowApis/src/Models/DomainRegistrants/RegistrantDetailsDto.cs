using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Models.DomainRegistrants
{
    /// <summary>
    /// The registrant (owner) contact a domain is registered with.
    /// </summary>
    public class RegistrantDetailsDto
    {
        public string RegistrantUserId { get; set; }
        public string RegistrantUserPassword { get; set; }
        public string RegistrantOrganization { get; set; }
        public string RegistrantFirstName { get; set; }
        public string RegistrantMiddleName { get; set; }
        public string RegistrantLastName { get; set; }
        public string RegistrantAddress1 { get; set; }
        public string RegistrantAddress2 { get; set; }
        public string RegistrantCity { get; set; }
        public string RegistrantState { get; set; }
        public Country RegistrantCountry { get; set; }
        public string RegistrantZipCode { get; set; }
        public string RegistrantEmailAddress { get; set; }
        public string RegistrantPhone { get; set; }
        public string RegistrantFax { get; set; }
    }
}
