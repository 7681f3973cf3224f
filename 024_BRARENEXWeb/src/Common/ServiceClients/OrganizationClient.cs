using System.Linq;
using BRARENEX.Web.Models.Organizations;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// The organizations a picker lists (through OrganizationServiceClient), each with its primary mail domain.
    /// </summary>
    public class OrganizationClient
    {
        public ListedOrganizationsModel ListOrganizations(ListOrganizationRequestModel request)
        {
            var organizations = new OrganizationServiceClient().GetAllExchangeOrganizations(new OrganizationSearchModel())?.Organizations;
            var domains = new ExgMailDomainServiceClient();
            return new ListedOrganizationsModel
            {
                Organizations = (organizations ?? new System.Collections.Generic.List<OrganizationModel>()).Select(o => new ListedOrganizationModel
                {
                    OrganizationId = o.OrganizationId,
                    Name = o.SystemName,
                    PrimaryDomainName = domains.GetExchangePrimaryMailDomain(o.OrganizationId)?.MailDomain
                }).ToList()
            };
        }
    }
}
