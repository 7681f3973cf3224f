namespace BRARENEX.Web.Models.ControlServer
{
    using System.Collections.Generic;
    using static BRARENEX.Web.Common.Localizer;
    using BRARENEX.Web.Models.Shared;

    /// <summary>
    /// Control servers Operation Model.
    /// </summary>
    public class ControlServersOperationModel : StatusModel
    {
        /// <summary>
        /// Gets or sets ControlServerOperationId.
        /// </summary>
        public int ControlServerOperationId { get; set; }

        /// <summary>
        /// Gets or sets OperationName.
        /// </summary>
        public string OperationName { get; set; }

        /// <summary>
        /// Gets or sets OperationDisplayName.
        /// </summary>
        public string OperationDisplayName { get; set; }

        /// <summary>
        /// Gets or sets RoleId.
        /// </summary>
        public int RoleId { get; set; }

        /// <summary>
        /// Gets or sets StartTime.
        /// </summary>
        public int? StartTime { get; set; }

        /// <summary>
        /// Gets or sets Interval.
        /// </summary>
        public int? Interval { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsTimeRequire.
        /// </summary>
        public bool IsTimeRequire { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsEnabled.
        /// </summary>
        public bool IsEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsConfigured.
        /// </summary>
        public bool IsConfigured { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsGeneral.
        /// </summary>
        public bool IsGeneral { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsHidden.
        /// </summary>
        public bool IsHidden { get; set; }

        /// <summary>
        /// Gets or sets IntervalValues.
        /// </summary>
        public IList<int> IntervalValues { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsAssignToAnyServer.
        /// </summary>
        public bool IsAssignToAnyServer { get; set; }
    }
}
