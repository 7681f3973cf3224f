/*
 * Carries a machine id, a password and file contents, on top of the fields StatusModel carries.
 */
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Virtualization
{
    public class FetchMachinePasswordModel: StatusModel
    {
        public int MachineId { get; set; }
        public string Password { get; set; }
        public string FileContents { get; set; }
    }
}
