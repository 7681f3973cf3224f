using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.Workflow.Apis.Helpers.Exceptions;
using BRARENEX.Workflow.Apis.Resources;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class EndpointsTransaction
    {
        #region Office 365 mail domains

        public ExchangeMailDomainPDto AddOffice365MailDomain(int organizationId, string mailDomain)
        {
            return Office365Tenant(organizationId, (endpoint, settings, customerId) =>
            {
                var domain = new ExchangeMailDomainPDto { Settings = settings, CustomerId = customerId, MailDomainName = mailDomain };
                var added = endpoint.AddOrganizationMailDomain(domain);
                if (added == null || !added.IsSucceed)
                    throw new HCException(added?.StatusMessage ?? Messages.Failure);
                return endpoint.GetUnverifiedMailDomainDnsRecord(domain) ?? throw new HCException(Messages.Failure);
            });
        }

        public void ConfirmOffice365MailDomain(int organizationId, string mailDomain)
        {
            SkypeTenant(organizationId, (endpoint, settings, customerId) => endpoint.ConfirmMailDomain(new ExchangeMailDomainPDto { Settings = settings, CustomerId = customerId, MailDomainName = mailDomain }));
        }

        public void DeleteOffice365MailDomain(int organizationId, string mailDomain)
        {
            SkypeTenant(organizationId, (endpoint, settings, customerId) => endpoint.DeleteOrganizationMailDomain(new ExchangeMailDomainPDto { Settings = settings, CustomerId = customerId, MailDomainName = mailDomain }));
        }

        #endregion
    }
}
