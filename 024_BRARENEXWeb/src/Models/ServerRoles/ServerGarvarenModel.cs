/*
 * View model extending StatusModel with a list of ServerIpModel entries, each pairing a server id
 * and IP address with a short GetFreeGarvaren value, a selection flag and a Value string.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.ServerRoles
{
    public class ServerGarvarenModel : StatusModel
    {
        public IList<ServerIpModel> ServerGarvarenList { get; set; }
    }

    public class ServerIpModel
    {
        public int ServerId { get; set; }
        public string IpAddress { get; set; }
        public short GetFreeGarvaren { get; set; }
        public bool IsSelected { get; set; }
        public string Value { get; set; }
    }
}
