/*
 * Carries the values for a virtual-machine import email. Each string property has a SimpleEmailTag
 * naming one {{...}} token, and each of the four bool properties has a ComplexEmailTag naming a
 * start and end token pair. Sizes, counts and addresses are all held as strings, so the caller
 * stores them already formatted.
 */
using BRARENEX.Workflow.Apis.Attributes;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    public class ImportVm
    {
        [SimpleEmailTag(Name = "{{vps_machine_name}}")]
        public string VirtualMachineName { get; set; }

        [SimpleEmailTag(Name = "{{vps_login_name}}")]
        public string AdministratorName { get; set; }

        [SimpleEmailTag(Name = "{{vps_login_password}}")]
        public string AdministratorPassword { get; set; }

        /// <summary>
        /// This defaults to true, so a new instance has the flag set until a caller clears it;
        /// DvdDrives, PublicIpAddresses and PrivateIpAddresses behave the same way.
        /// </summary>
        [ComplexEmailTag(Start = "{{snapshot_start}}", End = "{{snapshot_end}}")]
        public bool Snapshots { get; set; } = true;

        [SimpleEmailTag(Name = "{{vps_os_template}}")]
        public string OsTemplate { get; set; }

        [SimpleEmailTag(Name = "{{vps_cpu_cores}}")]
        public string CpuCores { get; set; }

        [ComplexEmailTag(Start = "{{dvd_start}}", End = "{{dvd_end}}")]
        public bool DvdDrives { get; set; } = true;

        [SimpleEmailTag(Name = "{{vps_dvd_drive}}")]
        public string DvdDrive { get; set; }

        [SimpleEmailTag(Name = "{{vps_ram_size}}")]
        public string RamSize { get; set; }

        [SimpleEmailTag(Name = "{{vps_vhd_size}}")]
        public string VhdSize { get; set; }

        [SimpleEmailTag(Name = "{{vps_snapshot_num}}")]
        public string NoOfSnapshots { get; set; }

        [ComplexEmailTag(Start = "{{public_ip_start}}", End = "{{public_ip_end}}")]
        public bool PublicIpAddresses { get; set; } = true;

        /// <summary>
        /// This is linked to the PublicIpAddresses flag only through the shared public_ip token
        /// naming; nothing here ties the two values together.
        /// </summary>
        [SimpleEmailTag(Name = "{{public_ip}}")]
        public string PublicIp { get; set; }

        [ComplexEmailTag(Start = "{{private_ip_start}}", End = "{{private_ip_end}}")]
        public bool PrivateIpAddresses { get; set; } = true;

        [SimpleEmailTag(Name = "{{private_ip}}")]
        public string PrivateIp { get; set; }
    }
}
