using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Exchange;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class EndpointsTransaction
    {
        public ExchangePublicFolderTransaction.Entities GetEndpoints(ExchangePublicFolderDto publicFolderDto)
        {
            Organization organization;
            using (var scope = new UnitOfWorkScope())
            {
                organization = scope.Repository<Organization>().GetById(publicFolderDto.OrganizationId);
            }
            var role = organization == null ? null : Servers.GetServerRoleDetails(organization.ServerRoleId);
            if (role == null || role.ExchangeRoleSettings == null)
            {
                return null;
            }
            return new ExchangePublicFolderTransaction.Entities { OutsideIn = Servers.GetServerDetails(role.ServerId).ServerIp };
        }
    }
}
