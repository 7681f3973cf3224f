using System;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Helpers.Exceptions;
using BRARENEX.Workflow.Apis.Resources;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class EndpointsTransaction
    {
        #region Exchange Online (hybrid migration)

        /// <summary>
        /// Calls Exchange Online of the tenant through the Office 365 endpoint of its role, with the role's partner account.
        /// </summary>
        public T ExchangeOnline<T>(int serverRoleId, string tenantId, Func<IOffice365Endpoint, ExchangeSettingsPDto, T> call)
        {
            var role = Servers.GetServerRoleDetails(serverRoleId);
            var office365 = role?.Office365ServerSettings ?? throw new HCException(Messages.Office365RoleNotFound);
            var cred = new ExchangeSettingsPDto
            {
                Settings = PartnerSettings(office365),
                CustomerId = tenantId
            };
            return call(GetOffice365Endpoint(Servers.GetServerDetails(role.ServerId)), cred);
        }

        #endregion
    }
}
