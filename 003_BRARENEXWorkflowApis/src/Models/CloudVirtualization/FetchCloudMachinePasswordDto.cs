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

        /// <summary>
        /// The instance's id at the cloud.
        /// </summary>
        public string CloudId { get; set; }

        /// <summary>
        /// The outcome of the fetch.
        /// </summary>
        public Shared.StatusDto ResultStatus { get; set; }
    }
}
