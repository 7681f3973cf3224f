using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    
    public class SkypeQueueDeleteDto  : StatusDto
    {
        public int ResponseQueueId { get; set; }

        /// <summary>
        /// The queue's name and tag id (its scheduler's), and the endpoints that took its calls.
        /// </summary>
        public string SkypeQueueName { get; set; }

        public string QueueId { get; set; }

        public System.Collections.Generic.IList<SkypeQueueEndpointMapDto> SkypeQueueEndpointMaps { get; set; }

        /// <summary>
        /// Not serialized, so the server must set who performed the delete.
        /// </summary>
        [IgnoreDataMember]
        public int DeleteBy { get; set; }
    }
}
