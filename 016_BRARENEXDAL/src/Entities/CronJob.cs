using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A scheduled job.
    /// </summary>
    public class CronJob : BusinessBaseObject
    {
        public int CronJobId { get; set; }
        public int WebsiteId { get; set; }
        public string CJCommand { get; set; }
        public string EmailAddress { get; set; }
        public string CJMonth { get; set; }
        public string CJDay { get; set; }
        public string CJHour { get; set; }
        public string CJMinute { get; set; }
        public string CJWeekDay { get; set; }
        public int AddedBy { get; set; }
        public int? ModifiedBy { get; set; }
    }
}
