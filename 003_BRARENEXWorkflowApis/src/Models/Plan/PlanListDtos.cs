/*
 * Data transfer shapes for plan search, paged plan and visibility lists, per-user resource
 * properties and plan purchase requests. The search and purchase types extend PaginationDto. The
 * list and single-item types extend StatusDto, and each list pairs its items with TotalRecords.
 * Members marked IgnoreDataMember are left out of serialized payloads, so they keep their defaults
 * unless server code assigns them.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Plan
{
    using BRARENEX.Workflow.Apis.Attributes.Validation;
    using BRARENEX.Workflow.Apis.Models.Resource;
    using BRARENEX.Workflow.Apis.Models.Shared;
    using System.Runtime.Serialization;

    public class PlanSearchDto : PaginationDto
    {
        public string DisplayName { get; set; }

        public bool ExactMatch { get; set; } = true;

        /// <summary>
        /// Hidden from callers and 0 by default, so only server code can set it.
        /// </summary>
        [IgnoreDataMember]
        public int OwnerId { get; set; } = 0;

        public bool WithBasicDetail { get; set; } = true;

        public bool IsImport { get; set; } = true;

        public bool IsPurchaseAPlan { get; set; } = true;

        [IgnoreDataMember]
        public bool IsAvailable { get; set; } = true;

        public string Flag { get; set; }

        public int PlanId { get; set; }
    }

    public class PlansDto : StatusDto
    {
        public List<PlanDto> Plans { get; set; }

        public int TotalRecords { get; set; }
    }

    public class PlanVisibilityDto : StatusDto
    {
        /// <summary>
        /// Both ids carry NonZero, so a visibility entry names one plan and one user.
        /// </summary>
        [NonZero]
        public int PlanId { get; set; }

        [NonZero]
        public int UserId { get; set; }
    }

    public class PlansVisibilityDto : StatusDto
    {
        public List<PlanVisibilityDto> VisiblePlans { get; set; }

        public int TotalRecords { get; set; }
    }

    public class PlansVisibilitySearchDto : PaginationDto
    {
        /// <summary>
        /// Both filters are 0 when a request omits them.
        /// </summary>
        public int PlanId { get; set; } = 0;

        public int UserId { get; set; } = 0;
    }

    public class ResourcePropertyDto : StatusDto
    {
        public int ResourcePropertyId { get; set; }

        public int UserId { get; set; }

        public int ResourceId { get; set; }

        public string ResourceName { get; set; }

        public string UserName { get; set; }

        public string PropertyName { get; set; }

        /// <summary>
        /// Excluded from payloads like the other IgnoreDataMember members.
        /// </summary>
        [IgnoreDataMember]
        public string GlobalSettingName { get; set; }

        public bool IsConfigurable { get; set; }

        [Quantity]
        public int Quantity { get; set; }
    }

    public class ResourcePropertiesDto : StatusDto
    {
        public List<ResourcePropertyDto> ResourceProperties { get; set; }

        public int TotalRecords { get; set; }

        public int UserId { get; set; }

        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }

    /// <summary>
    /// Unlike the other search types, this one does not extend PaginationDto, so it carries no
    /// paging fields.
    /// </summary>
    public class ResourcePropertySearchDto
    {
        public int OwnerId { get; set; } = 0;

        public string ResourceName { get; set; }
    }

    public class PurchasePlanDto : PaginationDto
    {
        public int PlanId { get; set; }

        /// <summary>
        /// Range(1, 999) is inclusive at both ends: 1 and 999 pass, while 0 or 1000 fail
        /// validation.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Range(1, 999)]
        public int Quantity { get; set; }

        public int ItemRecurringDurations { get; set; }

        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
