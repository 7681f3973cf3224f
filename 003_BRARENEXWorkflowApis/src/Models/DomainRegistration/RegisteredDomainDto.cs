/*
 * Carries one registered domain between the workflow APIs and their callers as a property bag with
 * no logic of its own. It inherits whatever StatusDto provides and adds the stored domain record:
 * the owner contact, name servers, prices, and privacy and test flags. It also adds a block of
 * registrar-request fields with contact details for each role: registrant, billing, technical and
 * admin. No property validates or derives another, so each value is exactly what the last caller
 * set.
 */
using System.Collections.Generic;
using System.Net.Mime;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.DomainRegistration
{
    /// <summary>
    /// Every member is a public auto-property, so a default-constructed instance has null strings,
    /// lists and nested objects, zero numbers and false flags until filled.
    /// </summary>
    public class RegisteredDomainDto : StatusDto
    {
        public int RegistrationId { get; set; }
        public int RegistrantId { get; set; }
        public int RegisterDuration { get; set; }
        /// <summary>
        /// Both dates are held as text, so the type enforces no format or ordering, and an
        /// expiration earlier than the registration date is accepted as is.
        /// </summary>
        public string RegistrationDate { get; set; }
        public string ExpirationDate { get; set; }
        public string RegistrantName { get; set; }
        public string DomainName { get; set; }
        public string DomainPassword { get; set; }
        /// <summary>
        /// NameServer1 to 3 with their IPs and the PNameServer, SNameServer, TNameServer and
        /// FourthNameServer properties below are separate, so setting one group leaves the other
        /// untouched.
        /// </summary>
        public string NameServer1 { get; set; }
        public string NameServer2 { get; set; }
        public string NameServer3 { get; set; }
        public string NameServer1IP { get; set; }
        public string NameServer2IP { get; set; }
        public string NameServer3IP { get; set; }
        public string Handle { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public string ZIPCode { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string Address { get; set; }
        public string Organization { get; set; }
        public string Email { get; set; }
        public int TLDId { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// IsTest is a string, not a bool, so any text is accepted here.
        /// </summary>
        public string IsTest { get; set; }
        public bool PrivacyAdded { get; set; }
        public string PrivacyShopperID { get; set; }
        public string PrivacyShopperPassword { get; set; }
        public string PrivacyResourceID { get; set; }
        /// <summary>
        /// The four price fields are independent doubles, and none is computed from another.
        /// </summary>
        public double OrderPrice { get; set; }
        public bool UseHostSettings { get; set; }
        public string Status { get; set; }
        public double TLDPrice { get; set; }
        public double OwnerOrderPrice { get; set; }
        public double TransferPrice { get; set; }
        public string OrderId { get; set; }
        public string SecondLevelDomain { get; set; }
        public string TopLevelDomain { get; set; }
        public string PNameServer { get; set; }
        public string SNameServer { get; set; }
        public string TNameServer { get; set; }
        public string FourthNameServer { get; set; }
        public bool IsProtected { get; set; }

        /// <summary>
        /// IgnoreDataMember makes data-contract serialization skip ApiUserId, so it is neither
        /// written to nor read from the payload and keeps whatever the server sets, zero by
        /// default.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }


        #region Registrar request
        public string ExtendedAttributes { get; set; }
        public string UserPassword { get; set; }
        /// <summary>
        /// Both are nullable, so null can mark a value that was not supplied, distinct from zero.
        /// </summary>
        public int? EnomChannelId { get; set; }
        public int? CultureId { get; set; }
        /// <summary>
        /// The nested Registrant object and the flat Registrant fields below can hold the same
        /// contact twice, and this class copies nothing between them.
        /// </summary>
        public DomainRegistrants.DomainRegistrantDto Registrant { get; set; }
        /// <summary>
        /// It stays null until assigned, because no empty list is created for it.
        /// </summary>
        public List<string> ResultCollection { get; set; }
        public string RegistrantFirstName { get; set; }
        public string RegistrantLastName { get; set; }
        public string RegistrantAddress1 { get; set; }
        public string RegistrantAddress2 { get; set; }
        public string RegistrantEmailAddress { get; set; }
        public string RegistrantPhone { get; set; }
        public string RegistrantCity { get; set; }
        public string RegistrantState { get; set; }
        public string RegistrantCountry { get; set; }
        public string RegistrantPostalCode { get; set; }
        /// <summary>
        /// The AuxBilling, Tech and Admin groups repeat the ten fields of the Registrant group, one
        /// set per contact role.
        /// </summary>
        public string AuxBillingFirstName { get; set; }
        public string AuxBillingLastName { get; set; }
        public string AuxBillingAddress1 { get; set; }
        public string AuxBillingAddress2 { get; set; }
        public string AuxBillingEmailAddress { get; set; }
        public string AuxBillingPhone { get; set; }
        public string AuxBillingCity { get; set; }
        public string AuxBillingState { get; set; }
        public string AuxBillingCountry { get; set; }
        public string AuxBillingPostalCode { get; set; }
        public string TechFirstName { get; set; }
        public string TechLastName { get; set; }
        public string TechAddress1 { get; set; }
        public string TechAddress2 { get; set; }
        public string TechEmailAddress { get; set; }
        public string TechPhone { get; set; }
        public string TechCity { get; set; }
        public string TechState { get; set; }
        public string TechCountry { get; set; }
        public string TechPostalCode { get; set; }
        public string AdminFirstName { get; set; }
        public string AdminLastName { get; set; }
        public string AdminAddress1 { get; set; }
        public string AdminAddress2 { get; set; }
        public string AdminEmailAddress { get; set; }
        public string AdminPhone { get; set; }
        public string AdminCity { get; set; }
        public string AdminState { get; set; }
        public string AdminCountry { get; set; }
        public string AdminPostalCode { get; set; }
        #endregion
    }
}
