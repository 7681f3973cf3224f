using BRARENEX.Workflow.Apis.Models.Amazon;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IAmazonTransaction
    {
        /// <summary>
        /// Returns the stored Amazon settings for the given input.
        /// </summary>
        AmazonDetailsDto GetAmazonSettings(AmazonDto input);
    }
}
