/*
 * Holds virtualization server role settings, mixing plain [Required] checks with RequiredIf
 * attributes that each name another property of this class, an operator and a value to compare
 * against.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Attributes.Validation;

namespace BRARENEX.Workflow.Apis.Models.ServerRoles
{
    public class VirtualizationServerRole
    {
        public string SelectedVirtualizationServerType { get; set; }

        /// <summary>
        /// ServerName's requirement is tied to SelectedVirtualizationServerType equalling "hyperv",
        /// while ServerApiUrl just below carries no attribute.
        /// </summary>
        [RequiredIf("SelectedVirtualizationServerType", Operator.EqualTo, "hyperv")]
        public string ServerName { get; set; }
        public string ServerApiUrl { get; set; }
        [Required]
        public string AdministratorLogin { get; set; }

        [Encrypt, Required]
        public string AdministratorPassword { get; set; }

        /// <summary>
        /// ConfirmPassword has no [Required], and this class never compares it with
        /// AdministratorPassword.
        /// </summary>
        [Encrypt]
        public string ConfirmPassword { get; set; }

        public string VirtualMachineRootPath { get; set; }

        /// <summary>
        /// The virtualization server these settings are of, when the caller knows it.
        /// </summary>
        public int VirtualizationServerId { get; set; }

        [Required]
        public string ExternalNetworkName { get; set; }

        [Required]
        public string PreferredDns { get; set; }

        public string AlternateDns { get; set; }

        public string InternalNetworkName { get; set; }

        /// <summary>
        /// Defaults to true, so the four RequiredIf conditions below, which test
        /// BandwidthManagement against true, apply unless a caller sets it to false.
        /// </summary>
        public bool BandwidthManagement { get; set; } = true;

        [RequiredIf("BandwidthManagement", Operator.EqualTo, true, "10000000")]
        public string BandwidthTools { get; set; }

        [RequiredIf("BandwidthManagement", Operator.EqualTo, true, "10000000")]
        public string BandwidthParserPath { get; set; }

        [RequiredIf("BandwidthManagement", Operator.EqualTo, true, "10000000")]
        public string BandwidthLogFolder { get; set; }

        [RequiredIf("BandwidthManagement", Operator.EqualTo, true, "10000000")]
        public string BandwidthReportFolder { get; set; }

        /// <summary>
        /// The remaining settings carry no validation attributes: the int thresholds and Version
        /// stay 0 and ProviderEnabled stays true when not supplied.
        /// </summary>
        public int Version { get; set; }
        public string DataStoreName { get; set; }
        public bool ProviderEnabled { get; set; } = true;
        public string CacheLocation { get; set; }
        public int RamThreshold { get; set; }
        public int HardDriveThreshold { get; set; }
        public int CpuCoresThreshold { get; set; }
        public string FingerPrints { get; set; }
    }
}
