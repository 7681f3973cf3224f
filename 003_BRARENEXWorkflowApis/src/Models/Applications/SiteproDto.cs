/*
 * Data transfer object holding a URL, credentials and enable/host-setting flags, plus the status
 * fields inherited from StatusDto.
 */
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.Applications
{
    using System.Web;
    using System.ComponentModel.DataAnnotations;
    using Workflow.Apis.Models.Shared;
    
    public class SiteproDto : StatusDto
    {
        /// <summary>
        /// IgnoreDataMember keeps UserId out of serialization in both directions, so it is never
        /// filled from an incoming payload.
        /// </summary>
        [IgnoreDataMember]
        public int UserId { get; set; }
        public string Url { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool IsEnable { get; set; }
        public bool UseHostSettings { get; set; }
        public bool IsHostEnable { get; set; }
    }
}
