namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// The storage a cloud server's websites are kept on: Amazon EBS volumes alone, or EBS with NAS.
    /// </summary>
    public static class ServersCloudProviders
    {
        public const string AmazonEbs = "AmazonEbs";

        public const string AmazonEbsAndNas = "AmazonEbsAndNas";
    }

    /// <summary>
    /// The website features that name a host's storage.
    /// </summary>
    public static class WebsiteFeatures
    {
        public const string Hostebs = "Hostebs";

        public const string Hostebsnas = "Hostebsnas";
    }

    /// <summary>
    /// A host's storage state as its features give it.
    /// </summary>
    public static class HostStatus
    {
        public const string EBS = "EBS";

        public const string EBSAndNAS = "EBSAndNAS";
    }
}
