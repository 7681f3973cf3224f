using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ControlServers
{
    /// <summary>
    /// Gets or sets the provisioning configured operations search class.
    /// </summary>
    public class ControlServersConfiguredOperationSearchDto : PaginationDto
    {
        /// <summary>
        /// Gets or sets the flag.
        /// </summary>
        /// <value>
        /// The flag.
        /// </value>
        public string Flag { get; set; }

        /// <summary>
        /// Gets or sets the control server identifier.
        /// </summary>
        /// <value>
        /// The control server identifier.
        /// </value>
        public int ControlServerId { get; set; }

        /// <summary>
        /// Gets or sets the server identifier.
        /// </summary>
        /// <value>
        /// The server identifier.
        /// </value>
        public int ServerId { get; set; }

        /// <summary>
        /// Gets or sets the control server operation identifier.
        /// </summary>
        /// <value>
        /// The control server operation identifier.
        /// </value>
        public int ControlServerOperationId { get; set; }

        /// <summary>
        /// The configured operation's id, as the delete route gives it.
        /// </summary>
        public int ShortCode { get; set; }
    }
}
