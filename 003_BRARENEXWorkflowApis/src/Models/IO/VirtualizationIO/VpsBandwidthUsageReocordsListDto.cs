using Autofac.Features.Metadata;
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.IO.VirtualizationIO
{
    /// <seealso cref="BRARENEX.Workflow.Apis.Models.Shared.StatusDto" />
    public class VpsBandwidthUsageReocordsListDto : StatusDto
    {
        /// <summary>
        /// An empty constructor leaves VpsBandwidthRecords null until it is set, so callers must
        /// handle null.
        /// </summary>
        public VpsBandwidthUsageReocordsListDto()
        {

        }

        /// <summary>
        /// Gets and sets the VPS bandwidth records.
        /// </summary>
        /// <value>
        /// The VPS bandwidth records.
        /// </value>
        public IList<VpsBandwidthUsageRecordDto> VpsBandwidthRecords { get; set; }
    }
}
