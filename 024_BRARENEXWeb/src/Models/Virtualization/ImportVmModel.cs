/*
 * Holds the form input for importing a VM and validates it. The admin password, its confirmation
 * and the display name are required, with messages looked up under "add-vm" keys. The other
 * properties carry sizing, ownership, template, status and network choices without validation.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Virtualization
{
    public class ImportVmModel : TemplateModel
    {
        #region OS

        public string OsAdminName { get; set; }

        [LocalizedRequired("add-vm", "JS8")]
        [UIHint("Password")]
        public string OsAdminPassword { get; set; }

        /// <summary>
        /// Passes only when it equals OsAdminPassword, and the equality check reuses JS9, the same
        /// key as its required check.
        /// </summary>
        [LocalizedRequired("add-vm", "JS9")]
        [EqualTo("OsAdminPassword", "add-vm", "JS9")]
        [UIHint("Password")]
        public string ConfirmPassword { get; set; }

        #endregion

        #region VM Properties

        [LocalizedRequired("add-vm", "JS1")]
        public string DisplayName { get; set; }

        public int CpuCores { get; set; }

        public int RamSize { get; set; }

        public int HardDriveSize { get; set; }

        public int ServerId { get; set; }

        public string VirtualMachineGuid { get; set; }

        public int OwnerId { get; set; }

        public string OwnerName { get; set; }

        public int OsTemplateId { get; set; }

        public string VmStatus { get; set; }

        #endregion


        #region Network
        /// <summary>
        /// Starts true, so a model bound without this field keeps the internal network on.
        /// </summary>
        public bool InternalNetworkEnabled { get; set; } = true;

        /// <summary>
        /// Both address lists have no initializer and stay null until set.
        /// </summary>
        public IList<ImportIpAddressModel> PublicIpAddresses { get; set; }

        public IList<ImportIpAddressModel> PrivateIpAddresses { get; set; }

        #endregion
    }

    public class ImportIpAddressModel
    {
        /// <summary>
        /// Carries only the id of one chosen IP address.
        /// </summary>
        public int IpAddressId { get; set; }
    }
}
