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

        /// <summary>
        /// The user as the Skype user transaction adds it in bulk: its id in the list, the names and flags sent to the pool, and why it was refused.
        /// </summary>
        public int Id { get; set; }
        public string MiddleName { get; set; }
        public string LoginName { get; set; }
        public string UserAccountName { get; set; }
        public string UserPrincipalName { get; set; }
        public string SimpleName { get; set; }
        public string EmailAddresses { get; set; }
        public string ProxyAddresses { get; set; }
        public bool BlockExternalChats { get; set; }
        public bool BlockExternalFileTransfers { get; set; }
        public bool BlockExternalMessages { get; set; }
        public bool BlockExternalVideoConferencing { get; set; }
        public bool BlockPublicCalls { get; set; }
        public bool BlockRemoteDesktopSharing { get; set; }
        public bool BlockIncomingVideo { get; set; }
        public bool Hosted { get; set; }
        public string IpPhonePolicy { get; set; }
        public bool IpPhone { get; set; }
        public int MaxNumberOfContacts { get; set; }
        public bool McxApiSupported { get; set; }
        public bool McxServiceSupported { get; set; }
        public bool MustChangePassword { get; set; }
        public string TenantDialPlan { get; set; }
        public string TimeZone { get; set; }
        public string VoicePolicy { get; set; }
        public string EndPointType { get; set; }
        public string ServerType { get; set; }
        public string TempPoolName { get; set; }
        public string DomainName { get; set; }
        public string ETelNum { get; set; }
        public string ErrorMessage { get; set; }
    }
}
