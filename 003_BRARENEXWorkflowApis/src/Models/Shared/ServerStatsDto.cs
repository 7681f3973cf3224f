/*
 * Reports whether any server role is configured, along with the status fields it inherits.
 */
using System;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class ServerStatsDto:StatusDto
    {
        public Boolean AnyRoleConfigured { get; set; }
    }
}
