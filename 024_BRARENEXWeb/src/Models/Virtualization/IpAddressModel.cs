/*
 * Holds one IP address record: the address with its type, subnet mask, gateway and DNS servers,
 * the server and virtual machine it is tied to, and deletion details, on top of TemplateModel.
 * Four string fields carry LocalizedRequired, so validation flags the model when any of them is
 * missing.
 */
using BRARENEX.Web.Attributes.Validation;
using static BRARENEX.Web.Common.Localizer;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Virtualization
{
    public class IpAddressModel : TemplateModel
    {
        public int IpAddressId { get; set; }
        public int ServerId { get; set; }

        /// <summary>
        /// Required, as are SubnetMask, Gateway and PreferredDns; each attribute takes a section
        /// name and a key, and only PreferredDns uses the virtualization-server section.
        /// </summary>
        [LocalizedRequired("ip-address", "JS6")]
        public string IpAddress { get; set; }
        /// <summary>
        /// The type is held twice, as an id and as text, and nothing here keeps the two in step.
        /// </summary>
        public int IpTypeId { get; set; }
        public string IpType { get; set; }

        [LocalizedRequired("ip-address", "JS8")]
        public string SubnetMask { get; set; }
        public string DisplaySubnetMask { get; }

        [LocalizedRequired("ip-address", "JS7")]
        public string Gateway { get; set; }

        public string DisplayGateway { get; }

        [LocalizedRequired("virtualization-server", "JS6")]
        public string PreferredDns { get; set; }
        /// <summary>
        /// Unlike PreferredDns, it has no required attribute and may be left empty.
        /// </summary>
        public string AlternateDns { get; set; }

        public int ServerRoleId { get; set; }
        public string Pool { get; set; }

        public int VirtualMachineId { get; set; }
        public string VirtualMachineName { get; set; }
        public bool IsBlocked { get; set; }
        public string StatusWithVmName { get; }
        public string Status { get; }

        private CaptionDelegate Caption { get; set; }


        /// <summary>
        /// The deletion flag is an int, not a bool, and DeletedBy sits beside it.
        /// </summary>
        public int IsDeleted { get; set; }
        public string DeletedBy { get; set; }

        //Server
        public string ServerName { get; set; }
        public string ServerIP { get; set; }
        public string SeverDisplayName { get; }
        public int IP1 { get; set; }
        public int IP2 { get; set; }
        public int IP3 { get; set; }
        public int IP4 { get; set; }
        public int Limit { get; set; }
        public int SM1 { get; set; }
        public int SM2 { get; set; }
        public int SM3 { get; set; }
        public int SM4 { get; set; }
        public int GW1 { get; set; }
        public int GW2 { get; set; }
        public int GW3 { get; set; }
        public int GW4 { get; set; }
        public int PD1 { get; set; }
        public int PD2 { get; set; }
        public int PD3 { get; set; }
        public int PD4 { get; set; }
        public int AD1 { get; set; }
        public int AD2 { get; set; }
        public int AD3 { get; set; }
        public int AD4 { get; set; }

    }
}
