namespace BRARENEX.Workflow.Apis.Models.Office365
{
    /// <summary>
    /// An Office 365 organization's tenant as the SharePoint Online group client reaches it: the tenant (its customer id
    /// at the partner), the address of the Office 365 agent of the organization's role and the partner application's secret.
    /// </summary>
    public class Office365SharePointTenantDto
    {
        public string Name { get; set; }
        public string BaseUri { get; set; }
        public string CltOrSrvSecret { get; set; }
    }
}
