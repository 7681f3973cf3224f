/*
 * Defines a wrapper that pairs a list of control server operations with one configured operation's
 * fields, and a single configured operation extending ControlServersOperationDto with control
 * server, server and scope.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.ControlServers
{
    public class ControlServersConfiguredOperationsDto : BRARENEX.Workflow.Apis.Models.Shared.StatusDto
    {
        /// <summary>
        /// Starts as an empty list, so it is not null unless a caller sets null.
        /// </summary>
        public IList<ControlServersOperationDto> ControlServersConfiguredOperation { get; set; } = new List<ControlServersOperationDto>();
        public int ControlServerId { get; set; }

        public int ServerId { get; set; }

        public string Flag { get; set; }

        public bool ForAllProvisioningServers { get; set; } = true;

        /// <summary>
        /// Serializers honoring IgnoreDataMember, such as Newtonsoft.Json, leave it out of
        /// serialized output and ignore it on input.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }

        public int TotalRecords { get; set; }

        #region The configured operation

        /// <summary>
        /// The configured operation's own id; 0 for one not saved yet.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Validation fails with this message for null, empty or whitespace-only names.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Name is required.")]
        public string Name { get; set; }
        public int ShortCode { get; set; }
        public int ContentRequestType { get; set; }
        public string ExecutingCommand { get; set; }
        public string ExecutingPath { get; set; }
        public bool HasOutputArguments { get; set; }
        public long MainFunctionAddressInMemory { get; set; }
        public string OutputGenerationPath { get; set; }
        public int RecordsCount { get; set; }
        public string OutputParameterType { get; set; }

        /// <summary>
        /// The tool a general operation runs (1: the PKI tool).
        /// </summary>
        public int ToolId { get; set; }
        /// <summary>
        /// Also starts empty rather than null.
        /// </summary>
        public IList<ControlServerToolsStatus> ControlServerToolsStatus { get; set; } = new List<ControlServerToolsStatus>();

        #endregion
    }

    /// <summary>
    /// Adds the control server, server and all-servers flag to a single operation; the flag starts
    /// true.
    /// </summary>
    public class ControlServersConfiguredOperationDto : ControlServersOperationDto
    {
        public int ControlServerId { get; set; }

        public int ServerId { get; set; }

        public bool ForAllProvisioningServers { get; set; } = true;
    }
}
