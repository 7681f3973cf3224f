namespace BRARENEX.Provisioning.Endpoints.Constants
{
    /// <summary>
    /// The sections of the provisioning endpoints: the kind of server an endpoint's agent works on.
    /// </summary>
    public static class ConstEndpointSections
    {
        public const string SharePoint2010 = "SharePoint2010";
    }

    /// <summary>
    /// The provisioning endpoints of a section, by the work each does on its server.
    /// </summary>
    public static class ConstEndpointNames
    {
        public const string MultiRequests = "MultiRequests";
        public const string ManageWebApplications = "ManageWebApplications";
        public const string SharePointWebApplications = "SharePointWebApplications";
        public const string UserProfileServiceApplication = "UserProfileServiceApplication";
    }
}
