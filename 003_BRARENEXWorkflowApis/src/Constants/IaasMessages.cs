namespace BRARENEX.Workflow.Apis
{
    /// <summary>
    /// The IaaS providers' names, as the {iaasName} segment of the IaaS routes carries them.
    /// </summary>
    public static class IaasMessages
    {
        public const string Amazon = "amazon";

        public const string VMware = "vmware";

        /// <summary>
        /// The server role (its system name) of the IaaS infrastructures (vCenter servers).
        /// </summary>
        public const string IaasRole = "IAAS";

        public const string BucketConfigNotFound = "The IaaS bucket configuration was not found.";
    }

    /// <summary>
    /// The system names of the IaaS wizard's controls that its steps key on.
    /// </summary>
    public static class IaasOptions
    {
        public const string RegionId = "RegionId";

        public const string InfrastructureId = "InfrastructureId";

        public const string AccessId = "AccessId";

        public const string SecretKey = "SecretKey";

        public const string BucketName = "BucketName";

        public const string DataStore = "DataStore";

        public const string Network = "Network";

        public const string ImageId = "ImageId";

        public const string InstanceType = "InstanceType";
    }

    /// <summary>
    /// The codes of the errors the IaaS routes answer with (<see cref="ObjectFactory"/> gives their texts).
    /// </summary>
    public static class MessageCodes
    {
        public const string AmazonInputModelIsInvalid = "AmazonInputModelIsInvalid";
    }
}
