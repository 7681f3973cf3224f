/*
 * Data shapes for mail domains: one domain record, a list of records with a total count, search
 * criteria built on pagination, per-domain details, and lists of server mailbox names. Most of
 * these types derive from StatusDto, so each response carries status fields next to its data.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Models.MailDomain
{
    public class MailDomainDto : StatusDto
    {
        public int MailDomainId { get; set; }

        [Required]
        [HcWebsite]
        public string MailDomainName { get; set; }

        public string MailServerIp { get; set; }

        public int MailServerId { get; set; }

        public int OwnerId { get; set; }

        public int ServerRoleId { get; set; }

        public int ServerId { get; set; }

        public int WebsiteId { get; set; }

        /// <summary>
        /// Defaults to true, so a request that leaves this field out is deserialized as mail-only.
        /// </summary>
        public bool MailOnly { get; set; } = true;

        public string ProviderName { get; set; }

        public int DnsServerRoleId { get; set; }

        public string WebsiteName { get; set; }

        /// <summary>
        /// Also defaults to true when the field is absent from incoming data.
        /// </summary>
        public bool AddDns { get; set; } = true;

        public string OwnerName { get; set; }

        public int TotalMailboxes { get; set; }

        /// <summary>
        /// IgnoreDataMember keeps this out of serialized payloads, so it cannot be supplied in a
        /// request body and has to be set in code.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        public string DnsProviderName { get; set; }

        public string MailAccessUrl { get; set; }

        public string MailAdminUrl { get; set; }

        /// <summary>
        /// Left out of the JSON output when null, instead of being written as null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ServerName { get; set; }

        public string Platform { get; set; }

        /// <summary>
        /// Excluded from serialization like ApiUserId, so the violation report stays in memory and
        /// is not returned to callers.
        /// </summary>
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }
    }

    public class MailDomainsDto : StatusDto
    {
        public IList<MailDomainDto> MailDomains { get; set; }

        public int TotalRecords { get; set; }
    }

    public class MailDomainSearchDto : PaginationDto
    {
        public int UserId { get; set; }

        /// <summary>
        /// Ignored during serialization, so a client cannot filter by owner through this field.
        /// </summary>
        [IgnoreDataMember]
        public int OwnerId { get; set; }

        public string MailDomainName { get; set; }

        public int Websiteid { get; set; }

        public string ProviderName { get; set; }

        public string ServerName { get; set; }
        public string Flag { get; set; }

        public string OwnerName { get; set; }

        public string WebsiteName { get; set; }

        public bool MailOnly { get; set; } = true;

        /// <summary>
        /// Excluded from serialization, like OwnerId above.
        /// </summary>
        [IgnoreDataMember]
        public int ServerId { get; set; }
    }

    public class MailDomainDetailsDto : StatusDto
    {
        public string AdminDefaultAlias { get; set; }

        public string AdminEmailAddress { get; set; }

        public string MailDomainIp { get; set; }
        /// <summary>
        /// Unsigned, so a negative mailbox limit cannot be represented.
        /// </summary>
        public uint MaxMailBoxes { get; set; }
        public double DomainSize { get; set; }
    }


    public class ServerMailBoxDto
    {
        public string MailBoxName { get; set; }
    }

    public class ServerMailBoxesListDto : StatusDto
    {
        public IList<ServerMailBoxDto> MailBoxes { get; set; }
    }
}
