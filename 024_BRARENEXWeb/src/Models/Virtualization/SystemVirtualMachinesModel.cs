using System.Collections.Generic;

namespace BRARENEX.Web.Models.Virtualization
{
    /// <summary>
    /// Virtual machines on local Hyper-V host
    /// </summary>
    public class SystemVirtualMachinesModel : Shared.TemplateModel
    {
        /// <summary>
        /// Holds null until assigned. Each entry is a settings snapshot, not a live handle to the
        /// machine.
        /// </summary>
        private IList<VirtualMachineSettingsModel> _virtualMachines;

        /// <summary>
        /// List of virtual machines on Local Host
        /// </summary>
        public IList<VirtualMachineSettingsModel> VirtualMachines
        {
            get { return _virtualMachines; }
            set { _virtualMachines = value; }
        }

    }
}
