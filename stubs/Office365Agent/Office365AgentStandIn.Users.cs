// Stand-in for the Office 365 provisioning agent, its list of a tenant's users (IOffice365Service.GetUsers, which
// the back end's Office 365 sync reads): each user the tenant keeps, by its user principal name, with its display
// name and the subscriptions whose licences it holds, as the stand-in keeps them (see Office365AgentStandIn.cs).
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos.Office365;

namespace BRARENEX.Stubs.Office365Agent
{
    public partial class Office365AgentStandIn
    {
        public Office365UserAccountListPDto GetUsers(Office365TenantSettingsPDto settings)
        {
            lock (_tenants)
            {
                return new Office365UserAccountListPDto
                {
                    Users = CustomerOf(settings.CustomerId).Users.Select(u => new Office365UserAccountPDto
                    {
                        CustomerId = settings.CustomerId, UserPrincipalName = u.Key, DisplayName = u.Value.DisplayName, SubscriptionIds = u.Value.Licences.ToList()
                    }).ToList()
                };
            }
        }
    }
}
