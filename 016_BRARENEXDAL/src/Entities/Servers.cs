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
    }
}
