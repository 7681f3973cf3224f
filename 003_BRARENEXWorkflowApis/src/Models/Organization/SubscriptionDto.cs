using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Web;
using System.Web.Routing;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Organization
{
    public class SubscriptionDto : StatusDto
    {
        public int O365SubscriptionId { get; set; }

        /// <summary>
        /// Required does nothing for a non-nullable int, since an omitted value binds as 0 and
        /// still passes; only Range catches 0 for Quantity.
        /// </summary>
        [Required]
        public int ResourceId { get; set; }

        /// <summary>
        /// Both limits are inclusive, so a Quantity of 0 or 100001 fails validation.
        /// </summary>
        [Range(1, 100000)]
        [Required]
        public int Quantity { get; set; }

        public int ConsumedQuantity { get; set; }

        public String SubscriptionMSOLId { get; set; }

        public String ResourceName { get; set; }

        [Required]
        public int OrganizationId { get; set; }

        public bool IsActive { get; set; }

        /// <summary>
        /// IgnoreDataMember keeps this out of data-contract serialization, so it is never sent to
        /// or read from a client through that serializer; it has to be set on the server.
        /// </summary>
        [IgnoreDataMember]
        public int ServerRoleId { get; set; }

        [IgnoreDataMember]
        public String OrganizationMSOL { get; set; }

        [IgnoreDataMember]
        public int OwnerId { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        [IgnoreDataMember]
        public string Provider { get; set; }

        public DateTime DateAdded { get; set; }

        public bool IsUsageBased { get; set; }

        public string Region { get; set; }

        public string SystemName { get; set; }

        public string RecurringMode { get; set; }

        public DateTime PurchaseDate { get; set; }

        public DateTime ExpireDate { get; set; }
    }

    public class SubscriptionListDto : StatusDto
    {
        /// <summary>
        /// This can be null when nothing is assigned; callers should check it before iterating.
        /// </summary>
        public IList<SubscriptionDto> Subscriptions { get; set; }

        /// <summary>
        /// This is the count before paging, so it can be larger than the number of items in
        /// Subscriptions.
        /// </summary>
        public int TotalRecords { get; set; }

        [Required]
        public int OrganizationId { get; set; }

        [IgnoreDataMember]
        public String OrganizationMSOL { get; set; }

        [IgnoreDataMember]
        public int ServerRoleId { get; set; }

        [IgnoreDataMember]
        public int OwnerId { get; set; }

        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        /// <summary>
        /// This report is kept server-side only and is never part of the serialized list.
        /// </summary>
        [IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResourcesReport { get; set; }

        public string BillingCycleType { get; set; }
    }

    public class SubscriptionSearchDto : PaginationDto
    {
        public int OrganizationId { get; set; }

        public int OwnerId { get; set; }

        public string Flag { get; set; }

        /// <summary>
        /// An omitted date binds to DateTime.MinValue, not null.
        /// </summary>
        public DateTime ExpireDate { get; set; }

        /// <summary>
        /// The subscriptions sought: the organization's and the owner's, where given.
        /// </summary>
        [IgnoreDataMember]
        public BRARENEX.DAL.Entities.O365Subscription Criteria => new BRARENEX.DAL.Entities.O365Subscription { OrganizationId = OrganizationId, OwnerId = OwnerId };

        /// <summary>
        /// The page sought (this search's paging).
        /// </summary>
        [IgnoreDataMember]
        public PaginationDto Pager => this;
    }

    public class O365OrganizationSearchDto : PaginationDto
    {
        public int OwnerId { get; set; }

        public string SystemName { get; set; }

        public string Companyname { get; set; }

        public string Flag { get; set; }
    }

    public class O365OrganizationsDto : StatusDto
    {
        public IList<O365OrganizationDto> Organizations { get; set; }

        public int TotalRecords { get; set; }
    }

    public class GetO365CustomerDto : StatusDto
    {
        public string CompanyName { get; set; }

        [Required]
        public int ServerRoleId { get; set; }

        [IgnoreDataMember]
        public int OwnerId { get; set; }
    }
}
