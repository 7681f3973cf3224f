using System.Collections.Generic;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.DiskUsage
{
    /// <summary>
    /// Input for recording disk usage of one record in a module, for a given user and server role.
    /// </summary>
    public class DiskUsageInputDto : StatusDto
    {
        public double UsageQuantity { get; set; }
        public int UserId { get; set; }
        public string ModuleName { get; set; }
        public int RecordId { get; set; }
        public int ServerRoleId { get; set; }
    }

    public class DiskUsageDto : StatusDto
    {
        /// <summary>
        /// IgnoreDataMember keeps Flag out of data-contract serialization, so callers only ever see
        /// Label and Value.
        /// </summary>
        [IgnoreDataMember]
        public string Flag { get; set; }
        public string Label { get; set; }
        public double Value { get; set; }
    }

    public class DiskUsageReportDto : StatusDto
    {
        /// <summary>
        /// May be null or empty when no usage was found.
        /// </summary>
        public IList<DiskUsageDto> DiskReport { get; set; }
    }
}
