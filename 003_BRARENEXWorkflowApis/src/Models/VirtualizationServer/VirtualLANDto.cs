/*
 * Holds a virtual LAN's enabled flag and its numeric ID.
 */
namespace BRARENEX.Workflow.Apis.Models.VirtualizationServer
{
    public class VirtualLANDto
    {
        public bool Enabled { get; set; }
        public int ID { get; set; }
    }
}
