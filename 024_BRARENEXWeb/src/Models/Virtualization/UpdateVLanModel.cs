/*
 * Carries a virtual machine's id together with the public and private VLAN ids for it, as three
 * plain integers.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace BRARENEX.Web.Models.Virtualization
{
    public class UpdateVLanModel
    {
        /// <summary>
        /// Each id defaults to 0 when not set, and no range check is made.
        /// </summary>
        private int _virtualMachineId;
        private int _publicVLanId;
        private int _privateVLanId;
        public int VirtualMachineId { get { return _virtualMachineId; } set { _virtualMachineId = value; } }
        public int PublicVLanId { get { return _publicVLanId; } set { _publicVLanId = value; } }
        public int PrivateVLanId { get { return _privateVLanId; } set { _privateVLanId = value; } }
    }
}
