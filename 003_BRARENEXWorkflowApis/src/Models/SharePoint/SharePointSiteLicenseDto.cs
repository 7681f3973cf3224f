namespace BRARENEX.Workflow.Apis.Models.SharePoint
{
    /// <summary>
    /// The licence a SharePoint site was given under.
    /// </summary>
    public class SharePointSiteLicenseDto
    {
        public string LicenseDescription { get; set; }
        public string LicenseHashKey { get; set; }
    }
}
