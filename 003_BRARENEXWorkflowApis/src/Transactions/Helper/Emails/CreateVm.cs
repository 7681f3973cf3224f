/*
 * Holds the details of one created virtual machine as plain strings, each marked with a
 * SimpleEmailTag whose Name is a double-brace token such as {{public_ip}}. Code that reads that
 * attribute can pair each token with the property's value.
 */
using System.Net.Http;
using System.Web;
using System.Web.Http;
using AutoMapper;
using BRARENEX.Workflow.Apis.Attributes;

namespace BRARENEX.Workflow.Apis.Transactions.Helper.Emails
{
    public class CreateVm
    {
        [SimpleEmailTag(Name = "{{vps_machine_name}}")]
        public string VirtualMachineName { get; set; }

        [SimpleEmailTag(Name = "{{public_ip}}")]
        public string IpAddress { get; set; }

        [SimpleEmailTag(Name = "{{vps_login_name}}")]
        public string LoginName { get; set; }

        [SimpleEmailTag(Name = "{{vps_login_password}}")]
        public string Password { get; set; }

        [SimpleEmailTag(Name = "{{vps_os_template}}")]
        public string OsTemplate { get; set; }

        /// <summary>
        /// Cores, disk size and RAM size are strings, so any units or number formatting come from
        /// whoever sets them.
        /// </summary>
        [SimpleEmailTag(Name = "{{vps_cpu_cores}}")]
        public string CpuCores { get; set; }

        [SimpleEmailTag(Name = "{{vps_vhd_size}}")]
        public string VhdSize { get; set; }

        [SimpleEmailTag(Name = "{{vps_ram_size}}")]
        public string RamSize { get; set; }

    }
}
