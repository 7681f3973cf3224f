/*
 * Describes a plan for transfer: its identity, owner, availability and visibility, its resources
 * and their priced components, billing details and a sale count. Each resource may carry its own
 * component list and recurring duration, while the plan also holds a separate flat component list.
 * Validation attributes mark which values model validation checks, and four members are kept out
 * of data-contract serialization.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.BillingConfig;
using BRARENEX.Workflow.Apis.Models.Shared;
using System;
namespace BRARENEX.Workflow.Apis.Models.Plan
{
    public class PlanDto : StatusDto
    {
        public int PlanId { get; set; }

        /// <summary>
        /// Required fails validation for null and, by default, for empty or whitespace-only
        /// strings.
        /// </summary>
        [Required]
        public string DisplayName { set; get; }

        public int OwnerId { get; set; }
        public string Description { set; get; }
        public string CancelationPolicy { set; get; }
        public bool IsAvailable { set; get; }
        public bool VisibleToUsers { set; get; }
        public string SystemName { set; get; }
        public DateTime DateAdded { set; get; }
        public IList<PlanResourceDto> Resources { set; get; }
        public IList<PlanResourceComponentDto> ResourceComponents { set; get; }
        public ItemBillingDetailsDto BillingDetails { set; get; }
        public int SoldInstances { set; get; }
        public IList<int> VisibleToUserIds { set; get; }
        /// <summary>
        /// This and the next three members are skipped by data-contract serialization, so they are
        /// neither read from nor written to serialized plans and must be set in code.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public ResourceQtyViolationReportDto ViolationResource { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public string UpdateType { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public int ApiUserId { get; set; }
        [System.Runtime.Serialization.IgnoreDataMember]
        public string Flag
        {
            get; set;
        }
    }

    public class PlanResourceDto
    {
        public int ResourceId { get; set; }

        public string DisplayName { set; get; }

        public string SystemName { set; get; }

        public string ProviderName { set; get; }

        public int ProviderId { get; set; }

        /// <summary>
        /// Checked by the custom Quantity validation attribute when the model is validated.
        /// </summary>
        [Quantity]
        public int Quantity { set; get; }

        public bool IsComposite { get; set; }

        public string ServerType { get; set; }

        /// <summary>
        /// The recurring duration the resource is priced by (GetPlanPrice); null for a one-off
        /// price.
        /// </summary>
        public int? ResourceRecurringDurationId { get; set; }

        /// <summary>
        /// The priced components of the resource (GetPlanPrice).
        /// </summary>
        public IList<PlanResourceComponentDto> PlanResourceComponent { get; set; }
    }

    public class PlanResourceComponentDto
    {
        public int ResourceId { get; set; }

        public string ComponentName { set; get; }

        /// <summary>
        /// Held as text, so numeric values must be parsed by whoever reads them.
        /// </summary>
        public string Value { set; get; }

        public int ComponentPropId { get; set; }

        /// <summary>
        /// How many of the component are priced (GetPlanPrice).
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// Decimal keeps prices exact in base ten, avoiding binary floating-point rounding.
        /// </summary>
        public decimal UnitPrice { get; set; }
    }
}
