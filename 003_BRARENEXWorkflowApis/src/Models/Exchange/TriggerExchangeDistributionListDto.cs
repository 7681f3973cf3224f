using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// An event of a distribution list for the triggers of an endpoint (the server role the list's
    /// organization is on): the event, the list's record and the API user it was done by.
    /// </summary>
    public class TriggerExchangeDistributionListDto
    {
        public int EndpointId { get; set; }
        public EventFilterOptions EventFilter { get; set; }
        public int ApiResourceId { get; set; }
        public int ResourceId { get; set; }
        public int OrganizationId { get; set; }
    }
}
