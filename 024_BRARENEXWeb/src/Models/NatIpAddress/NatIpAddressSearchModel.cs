/*
 * Holds the search filters for the NAT address list: a server id, external and internal address
 * text and the IsIPv6 flag, on top of the paging that PaginationModel supplies. Unlike
 * NatIpAddressModel, it keeps a single unsuffixed address pair and has no validation attributes.
 */
#region Using Directives

using BRARENEX.Web.Models.Shared;

using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
#endregion

namespace BRARENEX.Web.Models.NatIpAddress
{
    public class NatIpAddressSearchModel : PaginationModel
    {
        public int ServerId { [System.Runtime.CompilerServices.CompilerGenerated] get; [System.Runtime.CompilerServices.CompilerGenerated] set; }

        public string ExternalIpAddress { [System.Runtime.CompilerServices.CompilerGenerated] get; [System.Runtime.CompilerServices.CompilerGenerated] set; }

        public string InternalIpAddress { [System.Runtime.CompilerServices.CompilerGenerated] get; [System.Runtime.CompilerServices.CompilerGenerated] set; }

        public int IsIPv6 { [System.Runtime.CompilerServices.CompilerGenerated] get; [System.Runtime.CompilerServices.CompilerGenerated] set; }
    }
}
