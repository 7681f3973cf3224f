namespace BRARENEX.Common.Provisioning.Dtos.Iaas
{
    /// <summary>
    /// The Amazon account and bucket an IaaS machine's files are read from.
    /// </summary>
    public class AwsConfigurations
    {
        public string AWSAccessKey { get; set; }
        public string AWSSecretKey { get; set; }
        public string AWSBucketName { get; set; }
        public string AWSRegion { get; set; }
    }
}
