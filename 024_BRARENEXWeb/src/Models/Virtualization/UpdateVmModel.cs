/*
 * View model for editing a virtual machine, where validation attributes make some fields depend on
 * others. CpuCores, RamSize and HardDriveSize are checked only when CResourceId is 0. StartUpRam
 * and MinimumRam are required only when IsDynamicMemoryEnabled is true. Size builds a read-only
 * text summary from the three sizing values.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Attributes.Validation.Enums;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Virtualization
{
    public class UpdateVmModel : TemplateModel
    {
        #region Properties
        public int VirtualMachineId { get; set; }

        [LocalizedRequired("add-vm", "JS1")]
        public string DisplayName { get; set; }
        public int OwnerId { get; set; }

        public string Description { get; set; }
        public int CResourceId { get; set; }
        public int OsTemplateId { get; set; }        
        public int PublicVLanId { get; set; }
        public int PrivateVLanId { get; set; }

        /// <summary>
        /// The pattern accepts only digit strings with at least one non-zero digit. When
        /// CResourceId is 0, values such as 4 or 10 pass and 0 fails.
        /// </summary>
        [RegularExpressionIf("^[0-9]*[1-9][0-9]*$", "CResourceId", Operator.EqualTo, 0, "add-vm", "JS5")]
        public int CpuCores { get; set; }

        [RegularExpressionIf("^[0-9]*[1-9][0-9]*$", "CResourceId", Operator.EqualTo, 0, "add-vm", "JS6")]
        public int RamSize { get; set; }

        [RegularExpressionIf("^[0-9]*[1-9][0-9]*$", "CResourceId", Operator.EqualTo, 0, "add-vm", "JS7")]
        public int HardDriveSize { get; set; }

        /// <summary>
        /// For example, CpuCores 2, RamSize 4096 and HardDriveSize 40 give "2  CPU's 4096 RAM 40
        /// HDD", with two spaces after the core count.
        /// </summary>
        public string Size { get { return CpuCores + "  CPU's " + RamSize + " RAM " + HardDriveSize + " HDD"; } }

        public bool IsDynamicMemoryEnabled { get; set; }

        [RequiredIf("IsDynamicMemoryEnabled", Operator.EqualTo, true, "add-ostemplate", "JS10")]
        public int StartUpRam { get; set; }

        [RequiredIf("IsDynamicMemoryEnabled", Operator.EqualTo, true, "add-ostemplate", "JS11")]
        public int MinimumRam { get; set; }
        #endregion

        #region Constructors
        public UpdateVmModel()
        {

        }
        #endregion
    }
}
