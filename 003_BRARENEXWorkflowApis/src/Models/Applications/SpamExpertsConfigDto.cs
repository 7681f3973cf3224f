/*
 * Holds SpamExperts connection settings: endpoint URL, login, MX records and on/off flags, plus
 * the status members inherited from StatusDto.
 */
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Applications
{
    public class SpamExpertsConfigDto : StatusDto
    {
        /// <summary>
        /// Serializers that honor IgnoreDataMember neither write nor read UserId, so only code can
        /// set it.
        /// </summary>
        [IgnoreDataMember]
        public int UserId { get; set; }
        public string Url { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// MXRecords is one string here, whereas SpamExpertsDto keeps its MX records as a list of
        /// strings.
        /// </summary>
        public string MXRecords { get; set; }
        public string Password { get; set; }
        public bool IsEnable { get; set; }
        public bool UseHostSettings { get; set; }
        public bool IsHostEnable { get; set; }
    }
}
