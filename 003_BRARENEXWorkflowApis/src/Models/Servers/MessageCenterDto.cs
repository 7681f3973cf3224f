using System;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Servers
{
    /// <summary>
    /// A host message: the events one component of the panel (Source, of a Category such as "WindowsService")
    /// logged since the last collection, counted by severity, with the error log's newest row of each severity,
    /// for the server that runs it.
    /// </summary>
    public class MessageCenterDto : StatusDto
    {
        public int MessageCenterId { get; set; }
        public int ServerId { get; set; }
        public string ServerName { get; set; }
        public string Category { get; set; }
        public string Source { get; set; }
        public int Exception { get; set; }
        public int Error { get; set; }
        public int Warning { get; set; }
        public int ExceptionRowId { get; set; }
        public int ErrorRowId { get; set; }
        public int WarningRowId { get; set; }
        public string OrganizationName { get; set; }
        public int EnvironmentTypeId { get; set; }
        public DateTime DateAdded { get; set; }
    }
}
