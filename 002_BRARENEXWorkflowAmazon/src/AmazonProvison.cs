using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using Amazon;
using Amazon.S3;
using BRARENEX.Common.Provisioning.Dtos.Iaas;
using BRARENEX.Workflow.Apis.Models.Iaas;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Utils;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Amazon
{
    /// <summary>
    /// An object of a bucket, by its key.
    /// </summary>
    public class S3Object
    {
        public string Key { get; set; }
    }

    /// <summary>
    /// The outcome of reading an IaaS machine's bucket file and the file's details.
    /// </summary>
    public class IaasBucketFileResultDto : StatusDto
    {
        public IaasBucketFileDetailFromAmazonDto Data { get; set; }
    }

    /// <summary>
    /// The IaaS machines' files in an Amazon S3 bucket (the S3 of the setting "AmazonS3ServiceUrl" when set):
    /// each a JSON of its details, keyed by the machine's guid.
    /// </summary>
    public class AmazonProvison
    {
        public List<S3Object> GetFilesFromAmazon(AwsConfigurations config)
        {
            using (var client = Client(config))
            {
                return client.ListObjects(config.AWSBucketName).S3Objects.Select(o => new S3Object { Key = o.Key }).ToList();
            }
        }

        public IaasBucketFileResultDto FindIaasBucketFile(S3Object file, AwsConfigurations config)
        {
            try
            {
                using (var client = Client(config))
                using (var response = client.GetObject(config.AWSBucketName, file.Key))
                using (var reader = new StreamReader(response.ResponseStream))
                {
                    var details = JsonConvert.DeserializeObject<IaasBucketFileDetailFromAmazonDto>(reader.ReadToEnd()) ?? new IaasBucketFileDetailFromAmazonDto();
                    details.FileName = file.Key;
                    details.LastModifcationTime = response.LastModified;
                    details.FileSize = (int)response.ContentLength;
                    return new IaasBucketFileResultDto { State = true, Data = details };
                }
            }
            catch (System.Exception e) when (e is AmazonS3Exception || e is JsonException)
            {
                return new IaasBucketFileResultDto { State = false, Message = e.Message };
            }
        }

        /// <summary>
        /// The machine's file in the bucket of the public provisioning key (the settings' account), keyed by the
        /// machine's guid encrypted with that key.
        /// </summary>
        public IaasBucketFileResultDto FindIaasBucketFileInPublicKey(string machineGuid)
        {
            var config = new AwsConfigurations
            {
                AWSAccessKey = ConfigurationManager.AppSettings["AWSAccessKey"],
                AWSSecretKey = ConfigurationManager.AppSettings["AWSSecretKey"],
                AWSRegion = ConfigurationManager.AppSettings["AWSRegion"],
                AWSBucketName = ConfigurationManager.AppSettings["IaaSPublicKeyBucket"]
            };
            var key = GenericHelplers.GuidEncryptor(machineGuid, ConfigurationManager.AppSettings.Get("CloudCommonKeyIaaSPublicProvisioningKey"));
            var file = config.AWSBucketName == null ? null : GetFilesFromAmazon(config).FirstOrDefault(e => e.Key.Contains(key));
            return file == null ? new IaasBucketFileResultDto { State = false, Message = "IaaS-Bucket file not found" } : FindIaasBucketFile(file, config);
        }

        public StatusDto DeleteObj(string key, AwsConfigurations config)
        {
            using (var client = Client(config))
            {
                client.DeleteObject(config.AWSBucketName, key);
                return new StatusDto { State = true, Message = "IaaS-Bucket file deleted" };
            }
        }

        private static AmazonS3Client Client(AwsConfigurations config)
        {
            var s3Config = new AmazonS3Config { ForcePathStyle = true, AuthenticationRegion = config.AWSRegion ?? "us-east-1" };
            var serviceUrl = ConfigurationManager.AppSettings["AmazonS3ServiceUrl"];
            if (!string.IsNullOrEmpty(serviceUrl))
            {
                s3Config.ServiceURL = serviceUrl;
            }
            else if (!string.IsNullOrEmpty(config.AWSRegion))
            {
                s3Config.RegionEndpoint = RegionEndpoint.GetBySystemName(config.AWSRegion);
            }
            return new AmazonS3Client(new S3BucketClient(config.AWSSecretKey, config.AWSAccessKey).GetAmazonCredentials(), s3Config);
        }
    }
}
