using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    
    public class SkypeQueueDeleteDto  : StatusDto
    {
        public int ResponseQueueId { get; set; }

        /// <summary>
        /// Not serialized, so the server must set who performed the delete.
        /// </summary>
        [IgnoreDataMember]
        public int DeleteBy { get; set; }
    }
}
