// Stand-in for the web server provisioning agent's scheduled jobs (AddCronJob, DeleteCronJob of IWebServerService):
// each website's cron jobs (command and schedule) in memory; a job is added once per command and removed by it.
using System;
using System.Collections.Generic;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.WebServer;

namespace BRARENEX.Stubs.WebServerAgent
{
    public partial class WebServerAgentStandIn
    {
        #region Cron jobs

        private readonly Dictionary<string, Dictionary<string, CronJobPDto>> _cronJobs = new Dictionary<string, Dictionary<string, CronJobPDto>>(StringComparer.OrdinalIgnoreCase);

        public StatusPDto AddCronJob(CronJobPDto inputPDto)
        {
            lock (_sites)
            {
                if (Find(inputPDto.WebsiteName) == null) return NoSite(inputPDto.WebsiteName);
                Dictionary<string, CronJobPDto> jobs;
                if (!_cronJobs.TryGetValue(inputPDto.WebsiteName, out jobs)) _cronJobs[inputPDto.WebsiteName] = jobs = new Dictionary<string, CronJobPDto>();
                if (jobs.ContainsKey(inputPDto.CJCommand)) return Status(false, "The cron job " + inputPDto.CJCommand + " already exists.");
                jobs[inputPDto.CJCommand] = inputPDto;
                return Status(true, "Cron job added");
            }
        }

        public StatusPDto DeleteCronJob(CronJobPDto inputPDto)
        {
            lock (_sites)
            {
                Dictionary<string, CronJobPDto> jobs;
                if (!_cronJobs.TryGetValue(inputPDto.WebsiteName, out jobs) || !jobs.Remove(inputPDto.CJCommand))
                    return Status(false, "No cron job " + inputPDto.CJCommand + " on website " + inputPDto.WebsiteName);
                return Status(true, "Cron job deleted");
            }
        }

        #endregion
    }
}
