/*
 * Carries a password change for one virtual machine, plus status fields inherited from StatusDto.
 */
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Models.Shared;


namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class ChangeVmPasswordDto: StatusDto
    {
        public int VirtualMachineId { get; set; }

        [Encrypt]
        public string OsAdminPassword { get; set; }

        public string OsAdminName { get; set; }

        /// <summary>
        /// True unless the caller sets it otherwise.
        /// </summary>
        public bool OnlyUpdateDatabase { get; set; } = true;
    }
}
