namespace BRARENEX.Web.Models.Servers
{
    using BRARENEX.Web.Models.Shared;

    /// <summary>
    /// The system summary model.
    /// </summary>
    public class SystemSummaryModel : StatusModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the OsVersion
        /// </summary>
        public string OsVersion { get; set; }

        /// <summary>
        /// Gets or sets the Utilization
        /// </summary>
        public int Utilization { get; set; }

        /// <summary>
        /// Gets or sets the Speed
        /// </summary>
        public uint Speed { get; set; }

        /// <summary>
        /// Gets or sets the UpTime
        /// </summary>
        public string UpTime { get; set; }

        /// <summary>
        /// Gets or sets the HandlesCount
        /// </summary>
        public int HandlesCount { get; set; }

        /// <summary>
        /// Gets or sets the ProcessCount
        /// </summary>
        public int ProcessCount { get; set; }

        /// <summary>
        /// Gets or sets the ProcessorName
        /// </summary>
        public string ProcessorName { get; set; }

        /// <summary>
        /// Gets or sets the ThreadCount
        /// </summary>
        public int ThreadCount { get; set; }

        #endregion
    }
}
