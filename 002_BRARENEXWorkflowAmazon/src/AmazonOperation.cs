using System.Configuration;
using Amazon.S3;
using BRARENEX.Workflow.Apis.Resources;

namespace BRARENEX.Workflow.Amazon
{
    /// <summary>
    /// Asks Amazon Web Services about an account, over the Amazon S3 of the setting
    /// "AmazonS3ServiceUrl".
    /// </summary>
    public static class AmazonOperation
    {
        /// <summary>
        /// Whether Amazon accepts the access key pair: Success when it lists the account's buckets
        /// with it, Failure when it refuses the keys.
        /// </summary>
        public static string GetAmazonSettings(string accessKey, string secretKey)
        {
            var config = new AmazonS3Config { ForcePathStyle = true, AuthenticationRegion = "us-east-1" };
            var serviceUrl = ConfigurationManager.AppSettings["AmazonS3ServiceUrl"];
            if (!string.IsNullOrEmpty(serviceUrl))
            {
                config.ServiceURL = serviceUrl;
            }
            using (var client = new AmazonS3Client(new S3BucketClient(secretKey, accessKey).GetAmazonCredentials(), config))
            {
                try
                {
                    client.ListBuckets();
                    return StatusCodes.Success;
                }
                catch (AmazonS3Exception)
                {
                    return StatusCodes.Failure;
                }
            }
        }
    }
}
