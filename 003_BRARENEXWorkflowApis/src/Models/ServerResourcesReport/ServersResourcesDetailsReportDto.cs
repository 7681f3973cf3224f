using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ServerResourcesReport
{
    /// <summary>
    /// The servers' resources in detail: the role slots the licence grants (RolesList) and the
    /// servers with the slots their roles take (VmsList).
    /// </summary>
    public class ServersResourcesDetailsReportDto : StatusDto
    {
        public ServersResourcesDetailsDto Result { get; set; }
    }

    public class ServersResourcesDetailsDto
    {
        public IList<LicenseRoleDto> RolesList { get; set; }

        public IList<ServerSlotsDto> VmsList { get; set; }
    }

    /// <summary>
    /// A role of the licence in a category: the slots it grants (Total) and those taken (Used).
    /// </summary>
    public class LicenseRoleDto
    {
        public int RoleId { get; set; }
        public string Category { get; set; }
        public int Total { get; set; }
        public int Used { get; set; }
    }

    public class ServerSlotsDto
    {
        public int ServerId { get; set; }
        public IList<ServerRoleSlotDto> ServerRoles { get; set; }
    }

    public class ServerRoleSlotDto
    {
        public int RoleId { get; set; }
        public int ServerId { get; set; }
        public int UsedSlot { get; set; }
    }
}
