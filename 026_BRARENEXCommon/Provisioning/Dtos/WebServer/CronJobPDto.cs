using System.Runtime.Serialization;

namespace BRARENEX.Common.Provisioning.Dtos.WebServer
{
    [DataContract]
    public class CronJobPDto
    {
        [DataMember]
        public string WebsiteName { get; set; }

        [DataMember]
        public string WebsitePath { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string CJCommand { get; set; }

        [DataMember]
        public string OldCJCommand { get; set; }

        [DataMember]
        public string CJMinute { get; set; }

        [DataMember]
        public string CJHour { get; set; }

        [DataMember]
        public string CJDay { get; set; }

        [DataMember]
        public string CJMonth { get; set; }

        [DataMember]
        public string CJWeekDay { get; set; }

        [DataMember]
        public string EmailAddress { get; set; }
    }
}
