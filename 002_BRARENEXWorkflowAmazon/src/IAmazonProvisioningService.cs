using BRARENEX.Workflow.Apis.Models.VirtualizationServer;

namespace BRARENEX.Workflow.Amazon
{
    /// <summary>
    /// The work the back end has done in Amazon Web Services for its cloud OS templates.
    /// </summary>
    public interface IAmazonProvisioningService
    {
        /// <summary>
        /// The details of the disk image at "bucket/key" in Amazon S3; null when there is none.
        /// </summary>
        VHDDetailsDto InspectAmazonDisk(string osDiskPath);
    }
}
