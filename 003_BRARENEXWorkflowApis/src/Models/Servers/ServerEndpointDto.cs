using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Servers
{
    /// <summary>
    /// A server registered as an endpoint of cloud machines: its id and the address its agents answer at.
    /// </summary>
    public class ServerEndpointDto
    {
        public int EndpointId { get; set; }
        public string EndpointName { get; set; }
    }

    /// <summary>
    /// The outcome of an endpoint's look-up and the endpoint found.
    /// </summary>
    public class ServerEndpointResultDto
    {
        public StatusDto Status { get; set; }
        public ServerEndpointDto Data { get; set; }
    }
}
