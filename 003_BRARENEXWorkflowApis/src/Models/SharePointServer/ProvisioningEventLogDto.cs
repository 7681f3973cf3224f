namespace BRARENEX.Workflow.Apis.Models.SharePointServer
{
    /// <summary>
    /// Where a SharePoint provisioning step is logged: the server role it runs on.
    /// </summary>
    public class ProvisioningEventLogDto
    {
        public int ServerRoleId { get; set; }
    }
}
