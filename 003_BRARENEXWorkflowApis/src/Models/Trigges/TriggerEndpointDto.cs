namespace BRARENEX.Workflow.Apis.Models.Trigges
{
    /// <summary>
    /// An endpoint triggers fire at: the server role of the record's organization.
    /// </summary>
    public class TriggerEndpointDto
    {
        public int EndpointId { get; set; }
        public int OrganizationId { get; set; }
    }
}
