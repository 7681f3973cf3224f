/*
 * Returns a list of cron job entries together with a total record count.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Website
{
    public class CronJobsDto : StatusDto
    {
        public IList<CronJobDto> CronJobs { get; set; }
        public int TotalRecords { get; set; }
    }
}
