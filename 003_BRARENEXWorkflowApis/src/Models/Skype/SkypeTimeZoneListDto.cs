/*
 * Wraps a list of Skype time zones with the StatusDto result fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    public class SkypeTimeZoneListDto: StatusDto
    {
        public IList<SkypeTimeZoneDto> TimeZones { get; set; }
    }
}
