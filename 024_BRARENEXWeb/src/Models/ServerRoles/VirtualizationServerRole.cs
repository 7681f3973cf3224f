/*
 * Holds the settings for a virtualization server role, with validation attributes on most fields
 * that each take a section name and a key. Passwords are marked for the password editor template
 * and exempt from request validation, and several flags default to true on a new instance.
 */
using BRARENEX.Web.Attributes.Validation;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace BRARENEX.Web.Models.ServerRoles
{
    public class VirtualizationServerRole
    {
        public int ServerId { get; set; }
        public int RoleId { get; set; }
        public string Platform { get; set; }
        public string SelectedVirtualizationServerType { get; set; }

        [LocalizedRequired("virtualization-server", "JS1")]
        public string ServerName { get; set; }

        [LocalizedRequired("virtualization-server", "JS11")]
        public string ServerApiUrl { get; set; }

        [LocalizedRequired("virtualization-server", "JS2")]
        public string AdministratorLogin { get; set; }

        /// <summary>
        /// AllowHtml lets the posted password contain characters that MVC request validation would
        /// otherwise refuse, and UIHint selects the Password editor template.
        /// </summary>
        [LocalizedRequired("virtualization-server", "JS3")]
        [UIHint("Password")]
        [AllowHtml]
        public string AdministratorPassword { get; set; }

        /// <summary>
        /// EqualTo names AdministratorPassword as a string, so renaming that property means
        /// updating this string too.
        /// </summary>
        [EqualTo("AdministratorPassword", "virtualization-server", "JS4")]
        [UIHint("Password")]
        [AllowHtml]
        public string ConfirmPassword { get; set; }

        [LocalizedRequired("virtualization-server", "JS5")]
        public string VirtualMachineRootPath { get; set; }

        public string ExternalNetworkName { get; set; }

        public string PreferredDns { get; set; }

        /// <summary>
        /// NotEqualTo refers to PreferredDns by name, pairing the two DNS entries.
        /// </summary>
        [NotEqualTo("PreferredDns", "virtualization-server", "JS14")]
        public string AlternateDns { get; set; }

        public string InternalNetworkName { get; set; }

        /// <summary>
        /// Starts as true on each new instance, as do the other flags below that have an
        /// initializer.
        /// </summary>
        public bool BandwidthManagement { get; set; } = true;

        public string BandwidthTools { get; set; }

        [LocalizedRequired("virtualization-server", "JS8")]
        public string BandwidthParserPath { get; set; }

        [LocalizedRequired("virtualization-server", "JS9")]
        public string BandwidthLogFolder { get; set; }

        [LocalizedRequired("virtualization-server", "JS10")]
        public string BandwidthReportFolder { get; set; }

        public int Version { get; set; }

        public bool internalNetworkEnabled { get; set; } = true;

        public string DataStoreName { get; set; }

        public bool ProviderEnabled { get; set; } = true;

        public SelectList VirtualizationServerTypes { get; set; }

        public bool RepositoryManagement { get; set; } = true;

        public string CacheLocation { get; set; }

        /// <summary>
        /// As non-nullable ints, these three thresholds hold 0 until they are set.
        /// </summary>
        [LocalizedRequired("virtualization-server", "JS15")]
        public int RamThreshold { get; set; }

        [LocalizedRequired("virtualization-server", "JS16")]
        public int HardDriveThreshold { get; set; }

        [LocalizedRequired("virtualization-server", "JS17")]
        public int CpuCoresThreshold { get; set; }

        public string FingerPrints { get; set; }
    }
}
