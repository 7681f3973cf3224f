/*
 * Keeps an access key pair, builds S3 clients from it and downloads a bucket object to a local
 * file. FetchIaaSBucketFile creates its own client for each call from GetAmazonCredentials and a
 * config read from app settings, and disposes it before returning.
 */
using Amazon;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.Runtime;

namespace BRARENEX.Workflow.Amazon
{
    public class S3BucketClient
    {
        private string _SecrectAccessKey;
        private string _AccessID;
        public S3BucketClient(string secretAccessKey, string accessKeyId)
        {
            this._SecrectAccessKey = secretAccessKey;
            this._AccessID = accessKeyId;
        }

        public BasicAWSCredentials GetAmazonCredentials()
        {
            return new BasicAWSCredentials(_AccessID, _SecrectAccessKey);
        }

        public AmazonS3Client GetAmazonS3Client()
        {
            return new AmazonS3Client(_AccessID, _SecrectAccessKey);
        }

        public bool IsIaaSBucketFileExist(string bucketName, string fileName, ref string modificationTime, ref string filesize)
        {
            return true;
        }

        /// <summary>
        /// Copies the bucket's file to the path (from the S3 of the setting "AmazonS3ServiceUrl" when set); false when
        /// the bucket has no such file or can't be reached.
        /// </summary>
        public bool FetchIaaSBucketFile(string bucketName, string fileName, string filePath)
        {
            // Path-style addressing puts the bucket in the URL path rather than the host name, so
            // a custom service URL works; MaxErrorRetry of 0 means a single failed request ends
            // the call.
            var config = new AmazonS3Config { ForcePathStyle = true, AuthenticationRegion = "us-east-1", MaxErrorRetry = 0 };
            var serviceUrl = System.Configuration.ConfigurationManager.AppSettings["AmazonS3ServiceUrl"];
            if (string.IsNullOrEmpty(serviceUrl)) config.RegionEndpoint = RegionEndpoint.USEast1; else config.ServiceURL = serviceUrl;
            try
            {
                using (var client = new AmazonS3Client(GetAmazonCredentials(), config))
                using (var response = client.GetObject(bucketName, fileName))
                {
                    response.WriteResponseStreamToFile(filePath);
                    return true;
                }
            }
            catch (System.Exception)
            {
                // Any failure, such as a missing object, denied access or a write error on
                // filePath, comes back as false and the exception is discarded.
                return false;
            }
        }
    }

}
