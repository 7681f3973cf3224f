namespace BRARENEX.Web.Models.Website
{
    using System.Collections.Generic;
    using Shared;

    /// <summary>
    /// The cron jobs model.
    /// </summary>
    public class CronJobsModel : StatusModel
    {
        /// <summary>
        /// Gets or sets CronJobs.
        /// </summary>
        public IList<CronJobModel> CronJobs { get; set; }

        /// <summary>
        /// Gets or sets total records count.
        /// </summary>
        public int TotalRecords { get; set; }
    }
}
