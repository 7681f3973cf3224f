using System.ComponentModel.DataAnnotations;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// A virtual machine guest, by its VM id (a server's Vmid), with the addresses it is reached at.
    /// </summary>
    public class VmGuest : BusinessBaseObject
    {
        [Key]
        public string Vmid { get; set; }

        /// <summary>
        /// The public address; empty when the guest has only a private one.
        /// </summary>
        public string WanIp { get; set; }

        public string PrivateIp { get; set; }
    }
}
