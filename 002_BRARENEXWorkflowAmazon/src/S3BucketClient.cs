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
        /// <summary>
        /// The secret comes first here, but the SDK takes the access key id first. The getters
        /// below swap the order back.
        /// </summary>
        public S3BucketClient(string secretAccessKey, string accessKeyId)
        {
            this._SecrectAccessKey = secretAccessKey;
            this._AccessID = accessKeyId;
        }

        public BasicAWSCredentials GetAmazonCredentials()
        {
            return new BasicAWSCredentials(_AccessID, _SecrectAccessKey);
        }

        /// <summary>
        /// Each call builds a new client. The caller owns it and should dispose it.
        /// </summary>
        public AmazonS3Client GetAmazonS3Client()
        {
            return new AmazonS3Client(_AccessID, _SecrectAccessKey);
        }

        public bool IsIaaSBucketFileExist(string bucketName, string fileName, ref string modificationTime, ref string filesize)
        {
            return true;
        }

        public bool FetchIaaSBucketFile(string bucketName, string fileName, string filePath)
        {
            return true;
        }
    }

}
