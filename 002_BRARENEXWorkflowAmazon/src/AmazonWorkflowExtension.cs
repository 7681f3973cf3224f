using System.Configuration;
using System.Net;
using Amazon.S3;
using BRARENEX.Workflow.Apis.Models.VirtualizationServer;

namespace BRARENEX.Workflow.Amazon
{
    /// <summary>
    /// The Amazon work of the workflow, over the Amazon S3 of the settings "AmazonS3ServiceUrl"
    /// (the service's address), "AWSAccessKey" and "AWSSecretKey".
    /// </summary>
    public class AmazonWorkflowExtension : IAmazonProvisioningService
    {
        public VHDDetailsDto InspectAmazonDisk(string osDiskPath)
        {
            var separator = osDiskPath.IndexOf('/');
            var bucketName = osDiskPath.Substring(0, separator);
            var key = osDiskPath.Substring(separator + 1);
            using (var client = GetS3Client())
            {
                try
                {
                    var metadata = client.GetObjectMetadata(bucketName, key);
                    return new VHDDetailsDto { VHDPath = osDiskPath, FileSize = metadata.ContentLength.ToString() };
                }
                catch (AmazonS3Exception e) when (e.StatusCode == HttpStatusCode.NotFound)
                {
                    return null;
                }
            }
        }

        private static AmazonS3Client GetS3Client()
        {
            var credentials = new S3BucketClient(ConfigurationManager.AppSettings["AWSSecretKey"], ConfigurationManager.AppSettings["AWSAccessKey"]).GetAmazonCredentials();
            var config = new AmazonS3Config { ForcePathStyle = true, AuthenticationRegion = "us-east-1" };
            var serviceUrl = ConfigurationManager.AppSettings["AmazonS3ServiceUrl"];
            if (!string.IsNullOrEmpty(serviceUrl))
            {
                config.ServiceURL = serviceUrl;
            }
            return new AmazonS3Client(credentials, config);
        }
    }
}
