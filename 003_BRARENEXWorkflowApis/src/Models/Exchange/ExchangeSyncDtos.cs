using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// The state of an Exchange server its agent answered (the Exchange resource sync's health check).
    /// </summary>
    public class ExchangeServerStateDto : StatusDto
    {
        public bool IsAvailibleOverRpc { get; set; }
        public bool IsExchangeHealthy { get; set; }
        public bool ExistsInReports { get; set; }
        public bool IsMorePowerful { get; set; }
        public bool IsGoodPerformance { get; set; }
        public string ExchangeVersion { get; set; }
    }

    /// <summary>
    /// The outcome of a remote PowerShell command: whether it succeeded and the agent's message.
    /// </summary>
    public class PowerShellStatusDto
    {
        public bool Status { get; set; }
        public string Message { get; set; }

        public override string ToString() => Status + (string.IsNullOrEmpty(Message) ? "" : " (" + Message + ")");
    }

    /// <summary>
    /// What inspecting a certificate found: whether it serves (not expired), the issues and its thumbprint.
    /// </summary>
    public class CertificateInspectionDto
    {
        public bool IsValid { get; set; }
        public string IssuesFound { get; set; }
        public string Thumbrint { get; set; }
    }

}

namespace BRARENEX.Workflow.Apis.Dtos
{
    /// <summary>
    /// The commands an organization's diagnostic run sent and what each answered, one line each.
    /// </summary>
    public class ExchangeDiagnosticHelper
    {
        public List<string> Lines { get; } = new List<string>();
    }
}

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// Where a certificate requested for an organization stands.
    /// </summary>
    public enum ReqCertificateStatus
    {
        Requested = 0,
        Issued = 1,
        Applied = 2
    }
}
