using System;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.Provisioning.Endpoints.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class EndpointsTransaction
    {
        #region Office 365 Exchange Online public folders

        public void ChangeOffice365PublicFolder(int organizationId, ExchangePFSettingPDto folder, Func<IOffice365Endpoint, ExchangePFSettingPDto, StatusPDto> change)
        {
            SkypeTenant(organizationId, (endpoint, settings, customerId) =>
            {
                folder.Settings = settings;
                folder.CustomerId = customerId;
                return change(endpoint, folder);
            });
        }

        public ExchAdvancePropertiesPDto GetOffice365PublicFolderSettings(int organizationId, ExchangePFSettingPDto folder)
        {
            return Office365Tenant(organizationId, (endpoint, settings, customerId) =>
            {
                folder.Settings = settings;
                folder.CustomerId = customerId;
                return endpoint.GetPublicFolderSettings(folder);
            });
        }

        #endregion
    }
}
