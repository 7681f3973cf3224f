namespace BRARENEX.Web.Models.ControlServer
{
    using BRARENEX.Web.Models.Shared;

    /// <summary>
    /// Control Servers Configured Operation Search Model
    /// </summary>
    public class ControlServersConfiguredOperationSearchModel : PaginationModel
    {
        /// <summary>
        /// Gets or sets Flag.
        /// </summary>
        public string Flag { get; set; }

        /// <summary>
        /// Gets or sets ControlServerId.
        /// </summary>
        public int ControlServerId { get; set; }

        /// <summary>
        /// Gets or sets ServerId.
        /// </summary>
        public int ServerId { get; set; }
    }
}
