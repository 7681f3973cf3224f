namespace BRARENEX.Web.Models.Servers
{
    using BRARENEX.Web.Models.Shared;

    /// <summary>
    /// The system model.
    /// </summary>
    public class SystemModel : TemplateModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the OsVersion
        /// </summary>
        public string OsVersion { get; set; }

        /// <summary>
        /// Gets or sets the DiskList
        /// </summary>
        public DiskListModel DiskList { get; set; }

        /// <summary>
        /// Gets or sets the ComputerName
        /// </summary>
        public string ComputerName { get; set; }

        /// <summary>
        /// Gets or sets the WorkGroup
        /// </summary>
        public string WorkGroup { get; set; }

        /// <summary>
        /// Gets or sets the SystemType
        /// </summary>
        public string SystemType { get; set; }

        /// <summary>
        /// Gets or sets the ServerDetails
        /// </summary>
        public ServerModel ServerDetails { get; set; }

        #endregion
    }
}
