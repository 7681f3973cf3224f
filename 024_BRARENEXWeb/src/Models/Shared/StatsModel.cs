using System.Collections.Generic;

namespace BRARENEX.Web.Models.Shared
{
	public class StatsModel 
	{
        public string RoleName { get; set; }
        public int Count { get; set; }
        public int TotalCount { get; set; }
	}

    public class StatsListModel : StatusModel
    {
        public StatsListModel()
        {
            // Stats starts out as an empty list so callers can add to it or enumerate it without
            // checking for null.
            this.Stats = new List<StatsModel>();
        }        
        
        public IList<StatsModel> Stats { get; set; }
        /// <summary>
        /// TotalRecords is set on its own and is not kept in step with Stats.Count.
        /// </summary>
        public int TotalRecords { get; set; }
    }

	public class StatsSearchModel
	{
        public int OwnerId { get; set; }
	}

    public class ResourceStatsModel
    {
        /// <summary>
        /// A machine's disk: used (of Total), the quota they are of, whether to show them and whether the
        /// figures are past the quota.
        /// </summary>
        public int Used { get; set; }
        public BRARENEX.Web.Common.Enums.VmQuotas Type { get; set; }
        public bool DisplayStats { get; set; }
        public bool OldData { get; set; }

        public string ResourceName { get; set; }
        public int AllocatedQuantity { get; set; }
        public int SoldQuantity { get; set; }
        public int UsedQuantity { get; set; }
        public int TotalCount { get; set; }
        public bool IsCresource { get; set; }
        public int Order { get; set; }

        /// <summary>
        /// A bar of a statistics chart: its caption and value.
        /// </summary>
        public string Label { get; set; }
        public int Value { get; set; }

        /// <summary>
        /// A resource's current quantity and usage summed over its entries, the unit they are in,
        /// and how many of its entries are past 50, 80 and 90 percent of their quota.
        /// </summary>
        public int Current { get; set; }
        public int Usage { get; set; }
        public string CurrentKbMb { get; set; }
        public int Resources50Percents { get; set; }
        public int Resources80Percents { get; set; }
        public int Resources90Percents { get; set; }

        /// <summary>
        /// A resource of a group of the quota (Skype's "Number of users", …) with what is left of it
        /// and the id of its value.
        /// </summary>
        public string ResourceGroupName { get; set; }
        public int ResourceValue { get; set; }
        public ObjectId ResourceValueId { get; set; }
        public double Allocated { get; set; }
        public double Total { get; set; }
        public double Available { get; set; }
        public double ApAvailable { get; set; }
    }

    public class ResourceStatsListModel : StatusModel
    {
        public ResourceStatsListModel()
        {
            this.ResourceStats = new List<ResourceStatsModel>();
            // Both lists are set up here so that an owner with no composite resources still gets
            // an empty collection.
            this.CompositeResourceStats = new List<ResourceStatsModel>();
        }
        public IList<ResourceStatsModel> ResourceStats { get; set; }
        public IList<ResourceStatsModel> CompositeResourceStats { get; set; }
        /// <summary>
        /// These totals are stored apart from the lists, so each must be set whenever its list is
        /// filled.
        /// </summary>
        public int TotalResourceStatsRecords { get; set; }
        public int TotalCompositeResourceStatsRecords { get; set; }
    }

    public class PlansStatsModel : TemplateModel
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public int PurchasedPlans { get; set; }
        public int SoldPlans { get; set; }
        public int SuspendedPlans { get; set; }
        public int TotalMyPlans { get; set; }
    }
}
