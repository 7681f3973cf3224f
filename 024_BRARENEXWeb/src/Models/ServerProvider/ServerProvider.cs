namespace BRARENEX.Web.Models.ServerProvider
{
    /// <summary>
    /// The names of the IaaS providers: the page's provider value and the name the back end's
    /// IaaS routes and configurations use.
    /// </summary>
    public static class ServerProvider
    {
        public const string CloudStack = "CloudStack";
        public const string CloudStackProvider = "cloudstack";
        public const string Aws = "Aws";
        public const string AwsProvider = "amazon";
        public const string Softlayer = "Softlayer";
    }
}
