/*
 * Describes an Office 365 organization as a data object built on StatusDto. It carries the owner,
 * the provider, the address and contact details, resource totals and subscriptions. Data
 * annotations mark which input fields are required. Serialization attributes keep some members out
 * of data-contract or JSON payloads.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Organization
{
    public class O365OrganizationDto : StatusDto
    {
        public int OrganizationId { get; set; }
        public int OwnerId { get; set; }
        public string OwnerName { get; set; }
        public int ServerRoleId { get; set; }

        /// <summary>
        /// With default settings, Required rejects null, empty and whitespace-only strings, so ""
        /// fails validation just as a missing value does.
        /// </summary>
        [Required]
        public string Provider { get; set; }

        [Required]
        public string SystemName { get; set; }

        /// <summary>
        /// IgnoreDataMember keeps this value out of data-contract serialization in both directions.
        /// </summary>
        [IgnoreDataMember]
        public int AddedBy { get; set; }

        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }

        [Required]
        public string Region { get; set; }
        [Required]
        public string DefaultDomain { get; set; }
        [Required]
        public string AddressLine1 { get; set; }

        public string AddressLine2 { get; set; }

        [Required]
        public string City { get; set; }

        [Required]
        public string FirstName { get; set; }

        [Required]
        public string LastName { get; set; }

        [Required]
        public string EmailAddress { get; set; }

        [Required]
        public string PhoneNumber { get; set; }

        [Required]
        public string ZipCode { get; set; }

        [Required]
        public string State { get; set; }

        /// <summary>
        /// The totals have no validation, so a payload that omits them leaves each at 0.
        /// </summary>
        public int TotalMailDomains { get; set; }
        public int TotalMailboxes { get; set; }
        public int TotalOffice365Users { get; set; }
        public int TotalSubscriptions { get; set; }

        public string OrganizationMSOLId { get; set; }


        public string PrimaryDomainPrefix { get; set; }


        /// <summary>
        /// There is no initializer, so this stays null unless it is assigned or present in the
        /// payload.
        /// </summary>
        public IList<SubscriptionDto> Subscriptions { get; set; }


        /// <summary>
        /// When ServerName is null, it is left out of JSON output instead of being written as null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ServerName { get; set; }

        /// <summary>
        /// A payload that omits this field keeps true, not bool's default of false.
        /// </summary>
        public bool IsResourceSync { get; set; } = true;

        public string BillingCycleType { get; set; }

        /// <summary>
        /// The tenant administrator's sign-in, for the subscription calls that take one (the partner account of
        /// the organization's role reaches the tenant without it); not sent.
        /// </summary>
        [JsonIgnore]
        public string MsolUserName { get; set; }

        /// <summary>
        /// JsonIgnore keeps this out of JSON reading and writing, as it does for MsolUserName.
        /// </summary>
        [JsonIgnore]
        public string MsolPassword { get; set; }
    }
}
