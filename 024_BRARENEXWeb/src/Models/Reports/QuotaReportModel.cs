using System.Collections.Generic;
using BRARENEX.Web.Models.Resource;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Reports
{
    public class QuotaResourceModel
    {
        public int ResourceId { get; set; }
        public string ResourceName { get; set; }
        public string ResourceDisplayName { get; set; }
        public int ProviderId { get; set; }
        public string ProviderName { get; set; }
        public string ResourceComponent { get; set; }
        public bool IsComposite { get; set; }
        /// <summary>
        /// AllocatedQty, SoldQty and UsedQty are separate counts for the same resource and are not
        /// derived from one another.
        /// </summary>
        public int AllocatedQty { get; set; }
        public int SoldQty { get; set; }
        public int UsedQty { get; set; }
        /// <summary>
        /// Order sets the display position of the resource within the report.
        /// </summary>
        public int Order { get; set; }
        public string RoleName { get; set; }
        public bool IsAllocated { get; set; }

        /// <summary>
        /// The resource's current quantity and usage (none when not measured), the unit they are
        /// in, and whether the entry is a protocol's rather than the resource's own.
        /// </summary>
        public double? Current { get; set; }
        public double? Usage { get; set; }
        public string CurrentKbMb { get; set; }
        public bool IsProtocol { get; set; }

        /// <summary>
        /// The group the resource is listed under: its component (the resource itself when it has none).
        /// </summary>
        public string ResourceGroupName { get { return string.IsNullOrEmpty(ResourceComponent) ? ResourceName : ResourceComponent; } }

        /// <summary>
        /// What is left of the allocation.
        /// </summary>
        public int AvailableValue { get { return AllocatedQty - UsedQty; } }

        /// <summary>
        /// A machine's quota of its server's quota setting: the setting, the quota and its value, whether the
        /// setting has quotas and whether the value is past it.
        /// </summary>
        public int ServerQuotaSettingId { get; set; }
        public string ServerQuotaName { get; set; }
        public BRARENEX.Web.Common.Enums.VmQuotas QuotaType { get; set; }
        public int QuotaValue { get; set; }
        public bool HasQuotas { get; set; }
        public bool IsOverQuota { get; set; }
    }

    public class QuotaReportModel : TemplateModel
    {
        /// <summary>
        /// The use of each resource over the report's period (the back end's summary), most recently
        /// used first, and the number of report rows it was read from.
        /// </summary>
        public List<CustomVisitModel> CustomVisitsDict { get; set; }
        public int RecodsCount { get; set; }

        public List<QuotaResourceModel> ReportResources { get; set; }

        /// <summary>
        /// AllResources holds the full resource set alongside the report rows, so both lists can
        /// differ in size.
        /// </summary>
        public ResourcesModel AllResources { get; set; }
    }

    /// <summary>
    /// The use of one resource in a quota report: how much was used and when it was last used.
    /// </summary>
    public class CustomVisitModel
    {
        public string ResourceName { get; set; }
        public int NoOfVisits { get; set; }
        public System.DateTime LastUsedDate { get; set; }
    }
}
