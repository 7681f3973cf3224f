/*
 * Describes one control server operation: names, role, optional schedule, enabled and configured
 * state, and execution and output settings, with inherited StatusDto members.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARENEX.Workflow.Apis.Models.ControlServers
{
    public class ControlServersOperationDto : BRARENEX.Workflow.Apis.Models.Shared.StatusDto
    {
        public int ControlServerOperationId { get; set; }
        public string OperationName { get; set; }
        public string OperationDisplayName { get; set; }

        /// <summary>
        /// Left out of serialization along with EndPointUrl and ControlServerConfiguredOperationId
        /// by serializers honoring IgnoreDataMember.
        /// </summary>
        [IgnoreDataMember]
        public string HttpMethod { get; set; }
        [IgnoreDataMember]
        public string EndPointUrl { get; set; }
        public int RoleId { get; set; }

        /// <summary>
        /// Nullable, so null marks a missing start time, distinct from 0.
        /// </summary>
        public int? StartTime { get; set; }

        public int? Interval { get; set; }
        /// <summary>
        /// Unlike the list members of the configured-operations wrapper, this has no initializer
        /// and is null until set.
        /// </summary>
        public IList<int> IntervalValues { get; set; }
        public bool IsTimeRequire { get; set; }
        public bool IsEnabled { get; set; }

        public bool IsConfigured { get; set; }
        public bool IsAssignToAnyServer { get; set; }
        public bool IsGeneral { get; set; }
        public bool IsHidden { get; set; }

        [IgnoreDataMember]
        public int ControlServerConfiguredOperationId { get; set; }

        public string ExecutingCommand { get; set; }
        public string ExecutingPath { get; set; }
        public bool HasOutputArguments { get; set; }
        public string OutputGenerationPath { get; set; }
        public int RecordsCount { get; set; }
        public string OutputParameterType { get; set; }
    }
}
