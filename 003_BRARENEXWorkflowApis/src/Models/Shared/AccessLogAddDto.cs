using System;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// One action done on the panel's data: what was done, on what, by whom, from where and when.
    /// </summary>
    public class AccessLogAddDto
    {
        public string PerformedAction { get; set; }

        public string PerformedBy { get; set; }

        public string PerformedByIp { get; set; }

        public string PerformedOn { get; set; }

        public DateTime Timestamp { get; set; }

        public string TimeZone { get; set; }
    }
}
