/*
 * Plain data-transfer classes carry the request and reply values for domain-registration
 * operations: searching registered domains, changing a domain password, setting name servers,
 * changing the lock status, renewing, and reading contacts. Each class only holds properties and
 * has no behaviour. The search class gets its base fields from PaginationDto, and the rest get
 * theirs from StatusDto.
 */
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.DomainRegistration
{
    /// <summary>
    /// Filters registered domains by owner, channel and culture. DisplayStart and DisplayLength sit
    /// next to whatever paging fields PaginationDto adds.
    /// </summary>
    public class RegisteredDomainSearchDto : PaginationDto
    {
        public int OwnerId { get; set; }
        public int ChannelId { get; set; }
        public int CultureId { get; set; }
        public int DisplayStart { get; set; }
        public int DisplayLength { get; set; }
    }

    /// <summary>
    /// Holds the domain and account credentials together with both the current and the new domain
    /// password, so a single object carries everything a change needs.
    /// </summary>
    public class DomainChangePasswordDto : StatusDto
    {
        public int RegistrationId { get; set; }
        public string Password { get; set; }
        
        public string UserId { get; set; }
        public string UserPassword { get; set; }
        public string SecondLevelDomain { get; set; }
        public string TopLevelDomain { get; set; }
        public string DomainPassword { get; set; }
        public string NewDomainPassword { get; set; }
        /// <summary>
        /// Starts as a new ResponseDto, so code can set reply fields on a new instance without
        /// first checking for null.
        /// </summary>
        public ResponseDto ServiceResponse { get; set; } = new ResponseDto();
    }

    public class DomainNameServersDto : StatusDto
    {
        public int RegistrationId { get; set; }
        public string Password { get; set; }
        public string PNameServer { get; set; }
        public string SNameServer { get; set; }
        public string UserId { get; set; }
        public string UserPassword { get; set; }
        public string SecondLevelDomain { get; set; }
        public string TopLevelDomain { get; set; }
        public string NsName1 { get; set; }
        public string NsName2 { get; set; }
        /// <summary>
        /// Slots 3 to 12 start as empty strings, but NsName1 and NsName2 have no initializer and
        /// stay null until set. Code that reads the unused slots gets empty strings, not null.
        /// </summary>
        public string NsName3 { get; set; } = string.Empty;
        public string NsName4 { get; set; } = string.Empty;
        public string NsName5 { get; set; } = string.Empty;
        public string NsName6 { get; set; } = string.Empty;
        public string NsName7 { get; set; } = string.Empty;
        public string NsName8 { get; set; } = string.Empty;
        public string NsName9 { get; set; } = string.Empty;
        public string NsName10 { get; set; } = string.Empty;
        public string NsName11 { get; set; } = string.Empty;
        public string NsName12 { get; set; } = string.Empty;
    }

    public class DomainLockStatusDto : StatusDto
    {
        public int RegistrationId { get; set; }
        public string LockStatus { get; set; }
        public string UserId { get; set; }
        public string UserPassword { get; set; }
        public string SecondLevelDomain { get; set; }
        public string TopLevelDomain { get; set; }
        /// <summary>
        /// Stored as an int, while LockStatus is a string.
        /// </summary>
        public int BasicDomainService { get; set; }
    }

    public class DomainRenewDto : StatusDto
    {
        public int RegistrationId { get; set; }
        public string LockStatus { get; set; }
        public bool PrivacyAdded { get; set; }
        public int RegisterDuration { get; set; }

        /// <summary>
        /// Serializers that honor IgnoreDataMember leave this value out, so it stays server-side
        /// and never appears in the payload.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        public string UserId { get; set; }
        public string UserPassword { get; set; }
        public string Domain { get; set; }
        public string Tld { get; set; }
    }
    /// <summary>
    /// Carries two groups of contact properties, the ...Contact set and
    /// Registrant/Administration/AuxBilling/Technical, alongside the name servers and the dates.
    /// </summary>
    public class DomainContactsDto : StatusDto
    {
        public DomainContactDto RegistrantContact { get; set; }
        public DomainContactDto AdministrativeContact { get; set; }
        public DomainContactDto TechnicalContact { get; set; }

        public int RegistrationId { get; set; }
        public string PNameServer { get; set; }
        public string SNameServer { get; set; }
        public string TNameServer { get; set; }
        public string RegistrationDate { get; set; }
        public string ExpirationDate { get; set; }
        public string DomainName { get; set; }

        /// <summary>
        /// Both year fields are excluded from serialization, like ApiUserId. Only the string dates
        /// go out.
        /// </summary>
        [IgnoreDataMember]
        public int RegistrationYear { get; set; }

        [IgnoreDataMember]
        public int ExpirationYear { get; set; }

        public DomainContactDto Registrant { get; set; }
        public DomainContactDto Administration { get; set; }
        public DomainContactDto AuxBilling { get; set; }
        public DomainContactDto Technical { get; set; }
        public ResponseDto ServiceResponse { get; set; } = new ResponseDto();
    }
    
}
