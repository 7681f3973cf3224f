using BRARENEX.Common;
using System.Web;

namespace BRARENEX.Web.Models.Virtualization
{
    /// <summary>
    /// Most members are public fields rather than properties. Default MVC model binding only fills
    /// properties, so these fields are not bound from posted forms.
    /// </summary>
    public class VirtualMachineSettingsModel
    {
        public string Name;
        public string ID;
        private VirtualMachineStateModel _state;
        public int RamSize;
        public int CpuCores;
        public string VHDPath;
        public int VHDSize;
        /// <summary>
        /// The unit of UpTime is not fixed here; it is whatever the code filling it supplies.
        /// </summary>
        public long UpTime;
        /// <summary>
        /// The server that runs the machine (the list of machines to import tells it).
        /// </summary>
        public int ServerId;

        public VirtualMachineStateModel State
        {
            get
            {
                return _state;
            }

            set
            {
                _state = value;
            }
        }
    }
}
