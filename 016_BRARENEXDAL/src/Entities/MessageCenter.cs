using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A host message of the message center: the events one component of the panel (a Windows service, web
    /// service, utility or VM controller, its Source) logged since the last collection, counted by severity,
    /// for a server that runs the component. The row ids are the error log's newest row of each severity.
    /// </summary>
    public class MessageCenter : BusinessBaseObject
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
