/*
 * Carries a machine id, password text and file contents, plus the members inherited from
 * StatusDto.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class FetchMachinePasswordDto : StatusDto
    {
        public int MachineId { get; set; }
        public string Password { get; set; }
        public string FileContents { get; set; }
    }
}
