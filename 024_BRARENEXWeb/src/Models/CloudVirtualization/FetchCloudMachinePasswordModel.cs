/*
 * Carries a machine's password and file contents, with the inherited status fields, keyed by
 * MachineId.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.CloudVirtualization
{
    public class FetchCloudMachinePasswordModel : StatusModel
    {
        public int MachineId { get; set; }
        public string Password { get; set; }
        public string FileContents { get; set; }
    }
}
