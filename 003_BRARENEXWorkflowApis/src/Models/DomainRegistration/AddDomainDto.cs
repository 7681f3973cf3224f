/*
 * Carries the input for adding a domain: its second- and top-level parts, four name-server fields,
 * a registration period, owner contact details and a protection flag, alongside whatever the
 * inherited settings type holds. It is a plain property bag with no validation or logic.
 */
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.DomainRegistration
{
    public class AddDomainDto : DomainRegistrationSettingsDto
    {
        public string SecondLevelDomain { get; set; }
        public string TopLevelDomain { get; set; }
        public string PNameServer { get; set; }
        public string SNameServer { get; set; }
        public string TNameServer { get; set; }
        public string FourthNameServer { get; set; }
        public string Organization { get; set; }
        /// <summary>
        /// A plain int with no range check, so a value that is never set stays 0.
        /// </summary>
        public int RegistartionPeriod { get; set; }
        public string OwnerFirstName { get; set; }
        public string OwnerLastName { get; set; }
        public string OwnerAddress { get; set; }
        public string OwnerCity { get; set; }
        public string OwnerState { get; set; }
        public string OwnerPostalCode { get; set; }
        public string OwnerEmailAddress { get; set; }
        public string OwnerPhone { get; set; }
        public string OwnerFaxNo { get; set; }
        public string OwnerCountry { get; set; }
        public bool IsProtected { get; set; }
    }
}
