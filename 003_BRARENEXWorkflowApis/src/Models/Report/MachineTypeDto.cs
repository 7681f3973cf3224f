using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Report
{
    /// <summary>
    /// The machines counted by type: those of a user's sites (by machine) or of an owner's users (by owner).
    /// </summary>
    public class MachineTypeDto
    {
        public List<MachineTypeCountDto> MachineTypeByMachine { get; set; }
        public List<MachineTypeCountDto> MachineTypeByOwner { get; set; }
    }

    public class MachineTypeCountDto
    {
        public string MachineType { get; set; }
        public int Count { get; set; }
    }
}
