namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    /// <summary>
    /// Office 365's side of the SharePoint Online users of an organization's sites: each is set in the tenant through
    /// the Office 365 endpoint of the organization's role; a refusal is raised as an HCException with the agent's message.
    /// </summary>
    public partial interface IEndpointsTransaction
    {
        void CreateOffice365SharePointUser(int organizationId, string siteUrl, string userName, string groupName);

        void DeleteOffice365SharePointUser(int organizationId, string siteUrl, string userName);
    }
}
