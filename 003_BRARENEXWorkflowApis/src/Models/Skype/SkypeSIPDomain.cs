using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// One SIP domain as sent and received; members marked IgnoreDataMember are left out of
    /// serialized requests and responses.
    /// </summary>
    public class SkypeSipDomainDto : StatusDto
    {
        public int SIPDomainId { get; set; }
        [Required]
        public string SIPDomainName { get; set; }
        /// <summary>
        /// Required never fails on a non-nullable int, so an omitted organisation or server role
        /// binds as 0 and passes validation.
        /// </summary>
        [Required]
        public int OrganizationId { get; set; }
       
        [Required]
        public int ServerRoleId { get; set; }
        public int UserCount { get; set; }
        public int OwnerId { get; set; }
        public string OwnerName { get; set; }
        public bool IsDeleted { get; set; }
        public int AddedBy { get; set; }
        public int ModifiedBy { get; set; }
        public int DeletedBy { get; set; }
        public string MeetSimpleURL { get; set; }
        public int CResourceId { get; set; }
        /// <summary>
        /// Members from here down are not read from the request body, so they are filled in on the
        /// server.
        /// </summary>
        [IgnoreDataMember]
        public string OrganizationName { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }

        /// <summary>
        /// The SIP domain name under the name the pool's transactions use.
        /// </summary>
        [IgnoreDataMember]
        public string SipDomain { get { return SIPDomainName; } set { SIPDomainName = value; } }

        /// <summary>
        /// The Skype for Business pool, one of its servers and the modality (0: Invite Future; 1: Server Invite; 2: Federated; 3: Admin).
        /// </summary>
        public int PoolId { get; set; }
        public int ServerId { get; set; }
        public int Modality { get; set; }

        /// <summary>
        /// The servers (data centers) asked for, as a JSON array of server ids ("[3,7]"); none by default.
        /// </summary>
        public string UserDatacenter { get; set; } = "[]";

        /// <summary>
        /// The data centers the domain is on (the ALLINONE marker for all of them).
        /// </summary>
        public List<string> Roles { get; set; }

        /// <summary>
        /// The transaction that tracks the domain's jobs.
        /// </summary>
        public string TransactionId { get; set; }

        /// <summary>
        /// Whether the domain is a tenant's (its users are of its organization only), and the SIP service its users
        /// are enabled on (SipServiceTypes: Skype, Zoom).
        /// </summary>
        public bool IsTenant { get; set; }

        public int SipServiceType { get; set; } = (int)SipServiceTypes.Skype;
    }

    /// <summary>
    /// Paging comes from PaginationDto; a zero id means that filter was not supplied.
    /// </summary>
    public class SkypeSipDomainSearchDto : PaginationDto
    {
        public int SIPDomainId { get; set; }
        public string SIPDomainName { get; set; }
        public int OrganizationId { get; set; }
        public int OwnerId { get; set; }
        public int PoolId { get; set; }

    }

    public class SkypeSipDomainListDto : StatusDto
    {
        public IList<SkypeSipDomainDto> SipDomains { get; set; }
        /// <summary>
        /// Count across all pages, which can exceed SipDomains.Count.
        /// </summary>
        public int TotalRecords { get; set; }
    }

    public class SkypeSipDomainDeleteDto : StatusDto
    {
        public int SIPDomainId { get; set; }
        [IgnoreDataMember]
        public int DeleteBy { get; set; }

        [IgnoreDataMember]
        public int SipDomainId { get { return SIPDomainId; } set { SIPDomainId = value; } }
    }
}
