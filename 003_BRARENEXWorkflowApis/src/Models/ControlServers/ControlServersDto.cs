using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.ControlServers
{
    /// <summary>
    /// Gets or sets the control servers dto.
    /// </summary>
    /// <seealso cref="BRARENEX.Workflow.Apis.Models.Shared.StatusDto" />
    public class ControlServersDto : StatusDto
    {
        /// <summary>
        /// Gets or sets the control servers.
        /// </summary>
        /// <value>
        /// The control servers.
        /// </value>
        public IList<ControlServerDto> ControlServers { get; set; }

        /// <summary>
        /// Gets or sets the total records.
        /// </summary>
        /// <value>
        /// The total records.
        /// </value>
        public int TotalRecords { get; set; }
    }
}
