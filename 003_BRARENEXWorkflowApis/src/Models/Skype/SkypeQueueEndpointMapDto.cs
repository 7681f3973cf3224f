namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// An endpoint that takes a response queue's calls: its id, code and number, and the priority it is
    /// offered them in.
    /// </summary>
    public class SkypeQueueEndpointMapDto
    {
        public int? EndpointId { get; set; }

        public string EndpointCode { get; set; }

        public string EndpointNumber { get; set; }

        public int AssignmentPriority { get; set; }
    }
}
