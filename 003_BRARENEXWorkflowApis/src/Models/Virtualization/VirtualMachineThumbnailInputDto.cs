/*
 * Input data for a thumbnail request: a machine id as a string, plus the requested height and
 * width.
 */
namespace BRARENEX.Workflow.Apis.Models.Virtualization
{
    public class VirtualMachineThumbnailInputDto
    {
        public string VirtualMachineId { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
    }
}
