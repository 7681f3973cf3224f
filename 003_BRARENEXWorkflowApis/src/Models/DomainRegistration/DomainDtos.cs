using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.DomainRegistration
{
    /// <summary>
    /// Paging fields come from PaginationDto; OwnerId narrows the search to one owner's
    /// registrations.
    /// </summary>
    public class RegisteredDomainSearchDto : PaginationDto
    {
        public int OwnerId { get; set; }
    }

    public class DomainChangePasswordDto : StatusDto
    {
        public int RegistrationId { get; set; }
        public string Password { get; set; }
        
    }

    public class DomainNameServersDto : StatusDto
    {
        public int RegistrationId { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// PNameServer and SNameServer hold the primary and secondary name servers as plain
        /// strings.
        /// </summary>
        public string PNameServer { get; set; }
        public string SNameServer { get; set; }
    }

    public class DomainLockStatusDto : StatusDto
    {
        public int RegistrationId { get; set; }
        public string LockStatus { get; set; }
    }

    public class DomainRenewDto : StatusDto
    {
        public int RegistrationId { get; set; }
        public string LockStatus { get; set; }
        public bool PrivacyAdded { get; set; }
        public int RegisterDuration { get; set; }

        /// <summary>
        /// Excluded from data-contract serialization, so a client cannot set ApiUserId through the
        /// request body; it stays zero unless server code assigns it.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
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
        /// Kept out of serialized output; RegistrationDate and ExpirationDate carry the dates to
        /// clients as strings.
        /// </summary>
        [IgnoreDataMember]
        public int RegistrationYear { get; set; }

        [IgnoreDataMember]
        public int ExpirationYear { get; set; }

    }
    
}
