using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.ServerResourcesReport
{
    public class AllUnmanagedServersResponse
    {
        public ResponseStatus Status { get; set; }
    }

    /// <summary>
    /// The data centers of a set of servers, or the messages saying why they could not be had.
    /// </summary>
    public class DataCenterIdsDto
    {
        public List<int> DataCenterIds { get; set; } = new List<int>();
        public List<string> Messages { get; set; } = new List<string>();
    }
}
