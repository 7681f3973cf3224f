using BRARENEX.Common.Provisioning.Dtos.Office365;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class EndpointsTransaction
    {
        #region Office 365 SharePoint Online

        public void CreateOffice365SharePointUser(int organizationId, string siteUrl, string userName, string groupName)
        {
            SkypeTenant(organizationId, (endpoint, settings, customerId) => endpoint.CreateSharePointUser(new SharePointOnlineUserPDto
            {
                Settings = settings, CustomerId = customerId, SiteUrl = siteUrl, UserName = userName, GroupName = groupName
            }));
        }

        public void DeleteOffice365SharePointUser(int organizationId, string siteUrl, string userName)
        {
            SkypeTenant(organizationId, (endpoint, settings, customerId) => endpoint.DeleteSharePointUser(new SharePointOnlineUserPDto
            {
                Settings = settings, CustomerId = customerId, SiteUrl = siteUrl, UserName = userName
            }));
        }

        #endregion
    }
}
