/*
 * Search criteria for hosting services; its one field, OwnerId, is kept out of serialization.
 */
using System.Runtime.Serialization;

using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Attributes;
namespace BRARENEX.Workflow.Apis.Models.User
{
    public class HostingServiceSearchDto
    {
        [IgnoreDataMember]
        public int OwnerId { set; get; }
    }
}
