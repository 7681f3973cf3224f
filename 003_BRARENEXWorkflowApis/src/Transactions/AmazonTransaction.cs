using BRARENEX.Common.Constants;
using BRARENEX.Workflow.Amazon;
using BRARENEX.Workflow.Apis.Models.Amazon;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Web;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Thin wrapper that checks an Amazon access key pair through AmazonOperation and returns its
    /// result as the Status of a new details model; no other field of that model is set here.
    /// </summary>
    public class AmazonTransaction : TransactionBase, IAmazonTransaction
    {
        /// <summary>
        /// To get all the Amazon account settings of the specified user account
        /// </summary>
        /// <param name="input">model with accessKey and secretKey properties</param>
        /// <returns>An object with validated status, user account name and billing enabled status</returns>
        public AmazonDetailsDto GetAmazonSettings(AmazonDto input)
        {
            AmazonDetailsDto model = new AmazonDetailsDto();
            model.Status = AmazonOperation.GetAmazonSettings(input.AccessKeyId, input.SecretAccessKey);
            return model;
        }
    }
}
