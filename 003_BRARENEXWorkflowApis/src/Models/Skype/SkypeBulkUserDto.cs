using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// One row of a bulk Skype user import; IsFeasible and Feasibility carry the result of the
    /// feasibility check for that row.
    /// </summary>
    public class SkypeBulkUserDto
    {
        [Required]
        public string UserName { get; set; }
        public string SipAddress { get; set; }
        public string SipAddressType { get; set; }
        public string Password { get; set; }
        public string DisplayName { get; set; }
        public string FriendlyName { get; set; }
        public string GivenName { get; set; }
        public string TelephoneNumber { get; set; }
        public bool IsFeasible { get; set; }
        public string Feasibility { get; set; }
        public string OfficeLocation { get; set; }
        public string FileName { get; set; }
        public string City { get; set; }
        public string ZipCode { get; set; }
        public string State { get; set; }
        public int CountryId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Country { get; set; }
        public string Company { get; set; }
        public string Notes { get; set; }
        public string SIPDomainName { get; set; }
        public int OrganizationId { get; set; }
        public int OwnerId { get; set; }
        public int ServerRoleId { get; set; }
    }
}
