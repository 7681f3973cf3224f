using System.Collections.Generic;

namespace BRARENEX.Web.Models
{
    /// <summary>
    /// A server as a list of servers by role shows it: its name, address and the role it holds
    /// (ServerTypeId, the role's id).
    /// </summary>
    public class Firewalls
    {
        public int ServerId { get; set; }

        public string ServerName { get; set; }

        public string ServerIP { get; set; }

        public int ServerTypeId { get; set; }
    }

    /// <summary>
    /// The Exchange servers to choose from (those not chosen yet) and the one chosen.
    /// </summary>
    public class ServerViewModel
    {
        public List<Firewalls> ServersList { get; set; } = new List<Firewalls>();

        public string ExchangeServerName { get; set; }

        public string ExchangeServerIp { get; set; }
    }
}
