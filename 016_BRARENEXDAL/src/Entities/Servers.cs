using System;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A server the panel manages.
    /// </summary>
    public class Servers : BusinessBaseObject
    {
        public int ServerId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The id of the server's virtual machine (a VmGuest's Vmid).
        /// </summary>
        public string Vmid { get; set; }

        /// <summary>
        /// The server's licence key, such as "SRV-0001".
        /// </summary>
        public string ServerKey { get; set; }

        public string DisplayName { get; set; }

        /// <summary>
        /// "windows" or "linux": which agent the server runs.
        /// </summary>
        public string Platform { get; set; }

        public string ServerIp { get; set; }

        public string Providers { get; set; }

        public string Status { get; set; }

        public string BuildNumber { get; set; }

        /// <summary>
        /// The account the agents are reached with.
        /// </summary>
        public string UserName { get; set; }

        public string UserPassword { get; set; }

        public bool IsPrimary { get; set; }

        public bool OnPremises { get; set; }

        public int IsRentalLicense { get; set; }

        public DateTime? ReleaseDate { get; set; }

        /// <summary>
        /// How the server's agents are reached: protocol://ServerIp:Port, or Endpoint when set.
        /// </summary>
        public string Protocol { get; set; }

        public string Port { get; set; }

        public string Endpoint { get; set; }

        public int CreatedBy { get; set; }

        /// <summary>
        /// The organization the server provisions for (none for most servers).
        /// </summary>
        public int? OrganizationId { get; set; }
    }
}
