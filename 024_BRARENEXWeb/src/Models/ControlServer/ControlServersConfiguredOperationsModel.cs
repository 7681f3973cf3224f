namespace BRARENEX.Web.Models.ControlServer
{
    using System.Collections.Generic;
    using BRARENEX.Web.Models.Shared;

    /// <summary>
    /// Control Server Operation List Model.
    /// </summary>
    public class ControlServersConfiguredOperationsModel : PaginationModel
    {
        /// <summary>
        /// Gets or sets control Servers Configured Operation .
        /// </summary>
        public IList<ControlServersOperationModel> ControlServersConfiguredOperation { get; set; }

        /// <summary>
        /// Gets or sets total records.
        /// </summary>
        public int TotalRecords { get; set; }
    }
}
