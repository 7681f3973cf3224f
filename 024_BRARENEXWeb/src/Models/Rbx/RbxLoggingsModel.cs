/*
 * Data holder pairing one server operation's summary (backup server, server name and IP, operation
 * type and status) with a list of per-object result rows that carry role, status, provider, object
 * names and any error code and description.
 */
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Rbx
{
    public class RbxLoggingModel
    {
        public string RoleName { get; set; }

        public string Status { get; set; }

        public string Provider { get; set; }

        public string ObjectName { get; set; }

        public string SubObject { get; set; }

        public string ErrorCode { get; set; }

        public string ErrorDescription { get; set; }
    }

    public class RbxLoggingsModel : Shared.TemplateModel
    {
        public RbxLoggingsModel() : base() { }

        public string BackupServerName { get; set; }

        public string OperationType { get; set; }

        public string OperationStatus { get; set; }

        public string ServerIp { get; set; }

        public string ServerName { get; set; }

        /// <summary>
        /// The constructor only calls the base one, so this list stays null until a caller assigns
        /// it.
        /// </summary>
        public IList<RbxLoggingModel> LoggingList { get; set; }
    }
}
