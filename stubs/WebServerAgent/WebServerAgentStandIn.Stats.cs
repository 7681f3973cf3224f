// Stand-in for the web server provisioning agent's statistics sites (CreateStatsSite, UpdateSiteStats, DeleteStatsSite,
// GetStatsSiteInfo of IWebServerService): which websites have statistics, with the program and log folder, in memory;
// the statistics page of a website is answered at /stats/ under its own name.
using System;
using System.Collections.Generic;
using BRARENEX.Common.Provisioning.Dtos;

namespace BRARENEX.Stubs.WebServerAgent
{
    public partial class WebServerAgentStandIn
    {
        #region Statistics

        private readonly Dictionary<string, WebStatPDto> _stats = new Dictionary<string, WebStatPDto>(StringComparer.OrdinalIgnoreCase);

        public StatusPDto CreateStatsSite(WebStatPDto statsPDto)
        {
            lock (_sites)
            {
                if (Find(statsPDto.WebsiteName) == null) return NoSite(statsPDto.WebsiteName);
                _stats[statsPDto.WebsiteName] = statsPDto;
                return Status(true, "Statistics enabled");
            }
        }

        public StatusPDto UpdateSiteStats(WebStatPDto statsPDto)
        {
            lock (_sites)
            {
                if (!_stats.ContainsKey(statsPDto.WebsiteName)) return Status(false, "No statistics for " + statsPDto.WebsiteName);
                _stats[statsPDto.WebsiteName] = statsPDto;
                return Status(true, "Statistics updated");
            }
        }

        public StatusPDto DeleteStatsSite(WebStatPDto statsPDto)
        {
            lock (_sites)
                return _stats.Remove(statsPDto.WebsiteName) ? Status(true, "Statistics disabled") : Status(false, "No statistics for " + statsPDto.WebsiteName);
        }

        public StatSiteInfoPDto GetStatsSiteInfo(WebStatPDto statsPDto)
        {
            lock (_sites)
                return _stats.ContainsKey(statsPDto.WebsiteName) ? new StatSiteInfoPDto { Url = "http://" + statsPDto.WebsiteName + "/stats/" } : null;
        }

        #endregion
    }
}
