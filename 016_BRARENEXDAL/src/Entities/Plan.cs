/*
 * Holds data for a plan, the resources it includes and each resource's component values, all
 * derived from BusinessBaseObject. Both PlanResource and PlanResourceComponent carry a PlanId
 * tying them back to a Plan, and a PlanResource keeps its components in ResourceComponents. Plan
 * also implements IPagedRequest, so the same object carries sorting and paging settings alongside
 * plan data.
 */
using Contracts;
using BRARENEX.DAL.Core.Base;
using System;

namespace BRARENEX.DAL.Entities
{
    public class Plan : BusinessBaseObject, IPagedRequest
    {
        public int PlanId { get; set; }
        public string DisplayName { get; set; }
        public bool ExactMatch { get; set; }
        public int OwnerId { get; set; }
        public string Description { get; set; }
        public string CancelationPolicy { get; set; }
        public bool IsAvailable { get; set; }
        public bool VisibleToUsers { get; set; }
        /// <summary>
        /// Nullable, so a plan can have no recorded adder or modifier, unlike OwnerId, which always
        /// holds a number.
        /// </summary>
        public int? AddedBy { get; set; }
        public int? ModifiedBy { get; set; }
        public string SortOrder { get; set; }
        public string SortBy { get; set; }
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        public int SoldInstances { get; set; }
        public string SystemName { get; set; }
        public DateTime DateAdded { get; set; }
        /// <summary>
        /// Whether the plan is set up for the organization it serves (null: not known yet).
        /// </summary>
        public bool? Initialized { get; set; }
        public string Flag { get; set; }

        /// <summary>
        /// Reports success without reading any column of the row, so every property keeps its
        /// default value; the other two classes' overrides do the same.
        /// </summary>
        public override bool MapData(System.Data.DataRow row)
        {
            return true;
        }
    }

    public class PlanResourceComponent : BusinessBaseObject
    {
        public int PlanResourceComponentId { get; set; }
        public int PlanId { get; set; }
        public int ResourceId { get; set; }
        public string ComponentName { get; set; }
        public string Value { get; set; }
        public int ComponentPropId { get; set; }        

        public override bool MapData(System.Data.DataRow row)
        {
            return true;
        }
    }

    public class PlanResource : BusinessBaseObject
    {
        public int PlanResourceId { get; set; }
        public int ResourceId { get; set; }
        public int Quantity { get; set; }
        public int PlanId { get; set; }
        public bool IsComposite { get; set; }
        public int ProviderId { get; set; }
        public string ProviderName { get; set; }
        public string DisplayName { get; set; }
        public string SystemName { get; set; }
        public string ServerType { get; set; }
        public bool IsUpdate { get; set; }
        /// <summary>
        /// Starts as null, since nothing here creates the list, so callers must assign one before
        /// adding components.
        /// </summary>
        public System.Collections.Generic.IList<PlanResourceComponent> ResourceComponents { get; set; }
        public override bool MapData(System.Data.DataRow row)
        {
            return true;
        }
    }
}
