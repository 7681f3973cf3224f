namespace BRARENEX.Workflow.Apis.Models.CloudVirtualization
{
    /// <summary>
    /// Returns the machine password along with file contents for the same machine.
    /// </summary>
    public class FetchCloudMachinePasswordDto : Shared.StatusDto
    {
        public int MachineId { get; set; }
        public string Password { get; set; }
        public string FileContents { get; set; }
    }
}
