// Stand-in for the Skype for Business server provisioning agent, its deployment: its registrar pool is the pool
// named in the server settings it is asked with; the time zones are those of the machine it runs on.
using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Skype;

namespace BRARENEX.Stubs.SkypeAgent
{
    public partial class SkypeAgentStandIn
    {
        #region Deployment

        public SkypeRegistrarPoolListPDto GetRegistrarPools(SkypeServerSettingsPDto skypeSettingsPDto)
        {
            var pools = new List<string>();
            if (!string.IsNullOrWhiteSpace(skypeSettingsPDto?.ServerPool))
            {
                pools.Add(skypeSettingsPDto.ServerPool);
            }
            return new SkypeRegistrarPoolListPDto { IsSucceed = true, StatusCode = ResponseStatus.Success, Pools = pools };
        }

        public SkypeTimeZoneListPDto GetTimeZones(SkypeServerSettingsPDto skypeSettingsPDto)
        {
            return new SkypeTimeZoneListPDto
            {
                IsSucceed = true,
                StatusCode = ResponseStatus.Success,
                TimeZones = TimeZoneInfo.GetSystemTimeZones()
                    .Select(z => new SkypeTimeZonePDto { Id = z.Id, Name = z.StandardName, DisplayName = z.DisplayName })
                    .ToList()
            };
        }

        #endregion
    }
}
