/*
 * Declares one call that returns all platforms in a PlatformsDto.
 */
using BRARENEX.Workflow.Apis.Models.Platform;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IPlatformTransaction
    {
        PlatformsDto GetPlatforms();
    }
}
