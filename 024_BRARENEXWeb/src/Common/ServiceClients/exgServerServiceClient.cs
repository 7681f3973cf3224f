using System.Collections.Generic;
using System.Linq;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.ExchangeServer;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// The Exchange servers of an organization as the mailbox pages offer them: the mailbox servers of
    /// the organization's server role (through OrganizationServiceClient and ExchangeServerServiceClient).
    /// </summary>
    public class exgServerServiceClient
    {
        /// <summary>
        /// The mailbox servers the organization's mailboxes (their archives, a bulk add) may be put on.
        /// </summary>
        public List<ExgOrganizationServerModel> GetExchangeServerReletedServerRolsByOrgId(int organizationId, int purpose)
        {
            var organization = new OrganizationServiceClient().GetExchangeOrganizationsDetail(organizationId);
            if (organization == null || organization.ServerRoleId == 0)
            {
                return new List<ExgOrganizationServerModel>();
            }

            var servers = new ExchangeServerServiceClient().GetExchangeMbxServers(organization.ServerRoleId);
            return (servers?.ExchangeServers ?? new List<ExchangeServerModel>())
                .Select(s => new ExgOrganizationServerModel { ServerRoleId = organization.ServerRoleId, Name = s.Name, DisplayName = s.Name }).ToList();
        }
    }
}
