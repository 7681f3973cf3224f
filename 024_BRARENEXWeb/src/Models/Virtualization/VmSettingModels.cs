/*
 * Plain holder for a template id and name plus integer sizes and counts, with no validation or
 * behaviour.
 */
namespace BRARENEX.Web.Models.Virtualization
{
    public class VmSettingModels
    {
        public int OsTemplateId { get; set; }

        public string OsTemplate { get; set; }

        public int NumberOfCupCores { get; set; }

        public int RamSize { get; set; }

        public int VirtualHdSize { get; set; }

        public int NumberOfSnapshots { get; set; }

        public int NumberOfExternalGarvaren { get; set; }

        public int NumberOfInternalGarvaren { get; set; }
    }
}
