/*
 * Holds one cron job entry for a website: the schedule and command text, plus audit, naming and
 * path fields that data-contract serialization leaves out of the payload.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Website
{
    public class CronJobDto : StatusDto
    {
        public int CronJobId { get; set; }
        [Required]
        public int WebsiteId { get; set; }
        public string CJCommand { get; set; }
        public string EmailAddress { get; set; }
        public string CJMonth { get; set; }
        public string CJDay { get; set; }
        public string CJHour { get; set; }
        public string CJMinute { get; set; }
        public string CJWeekDay { get; set; }
        /// <summary>
        /// Every property from here down is marked IgnoreDataMember, so it is skipped when the
        /// object is serialized or deserialized under data-contract rules.
        /// </summary>
        [IgnoreDataMember]
        public int AddedBy { get; set; }
        [IgnoreDataMember]
        public int? ModifiedBy { get; set; }
        [IgnoreDataMember]
        public int? DeletedBy { get; set; }
        [IgnoreDataMember]
        public string UserName { get; set; }
        [IgnoreDataMember]
        public string WebsiteName { get; set; }
        [IgnoreDataMember]
        public string WebsitePath { get; set; }
        [IgnoreDataMember]
        public string OldCJCommand { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
