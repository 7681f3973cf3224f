using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Organization;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class OrganizationTransaction
    {
        public OrganizationDto GetOrganizationInfo(int organizationId)
        {
            var organization = GetOrganizationDetails(organizationId);
            if (organization == null)
                return null;
            using (var scope = new UnitOfWorkScope(true))
            {
                // its primary domain; an Office 365 tenant's, its first verified mail domain when none is primary
                organization.PrimaryEmailDomain = scope.Repository<ExchangeMailDomain>()
                    .Where(d => d.OrganizationId == organizationId && (d.IsPrimary || d.IsO365Maildomain && d.IsVerified) && !d.IsDisabled)
                    .OrderByDescending(d => d.IsPrimary).ThenBy(d => d.MailDomainId).Select(d => (int?)d.MailDomainId).FirstOrDefault();
            }
            return organization;
        }

        public OrganizationEmailDomainDto GetOrgEmailDomain(int emailDomainId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var domain = scope.Repository<ExchangeMailDomain>().GetById(emailDomainId);
                return domain == null ? null : new OrganizationEmailDomainDto
                {
                    MailDomainId = domain.MailDomainId, OrganizationId = domain.OrganizationId, Name = domain.MailDomain, IsPrimary = domain.IsPrimary, IsSuccess = true
                };
            }
        }

        public OrganizationPreferenceDto GetOrganizationPreference(int organizationId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var preferences = scope.Repository<OrganizationPreferences>().GetById(organizationId);
                return new OrganizationPreferenceDto
                {
                    OrganizationId = organizationId, PageSize = preferences?.PageSize ?? AppSettings.PageSize, IsSuccess = true
                };
            }
        }
    }
}
