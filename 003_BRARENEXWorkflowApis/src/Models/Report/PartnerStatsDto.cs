using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Report
{
    /// <summary>
    /// What the machines of an account use: cores, RAM and allocated storage.
    /// </summary>
    public class UsageStatsDto
    {
        public int CpuCores { get; set; }
        public decimal Ram { get; set; }
        public decimal StorageAllocationGb { get; set; }
    }

    /// <summary>
    /// The usage of one child account, by its id.
    /// </summary>
    public class PartnerUsageStatsDto : UsageStatsDto
    {
        public int PartnerId { get; set; }
    }

    /// <summary>
    /// An owner's own usage over a window and its child partners'.
    /// </summary>
    public class PartnerStatsDto
    {
        public UsageStatsDto PartnerSelfStats { get; set; } = new UsageStatsDto();
        public List<PartnerUsageStatsDto> ChildPartners { get; set; } = new List<PartnerUsageStatsDto>();
    }

    /// <summary>
    /// A user's own usage over a window and its partners'.
    /// </summary>
    public class UserStatsDto
    {
        public UsageStatsDto UserSelfStats { get; set; } = new UsageStatsDto();
        public List<PartnerUsageStatsDto> UserPartners { get; set; } = new List<PartnerUsageStatsDto>();
    }

    /// <summary>
    /// What is reserved and what is used.
    /// </summary>
    public class MachineUsageDto
    {
        public decimal Reserved { get; set; }
        public decimal Used { get; set; }
    }
}
