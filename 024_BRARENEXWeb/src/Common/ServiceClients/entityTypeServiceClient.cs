using System.Collections.Generic;
using System.Linq;
using BRARENEX.Web.Models.Setting;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// The types and server roles the mailbox pages offer (the back end's mailbox types through
    /// SettingsServiceClient; the organization's server role through OrganizationServiceClient).
    /// </summary>
    public class entityTypeServiceClient
    {
        /// <summary>
        /// The mailbox types the back end keeps (the one kind of type the mailbox pages ask for).
        /// </summary>
        public List<EntityTypeModel> GetTypes(int entityTypeId)
        {
            var types = new SettingsServiceClient().GetExgMailboxTypes();
            return (types?.TypeItems ?? new List<TypeItemModel>())
                .Select(t => new EntityTypeModel { TypeId = t.TypeItemId, DisplayName = t.DisplayName }).ToList();
        }

        /// <summary>
        /// The server roles the organization's mailboxes may be put on (its own server role).
        /// </summary>
        public List<int> GetExchangeServerRolesValidator(int organizationId, int purpose)
        {
            var organization = new OrganizationServiceClient().GetExchangeOrganizationsDetail(organizationId);
            return organization == null || organization.ServerRoleId == 0 ? new List<int>() : new List<int> { organization.ServerRoleId };
        }
    }
}
