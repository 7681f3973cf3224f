using BRARENEX.DAL.Core;

using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

using System.Linq;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Helpers.Exceptions;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Service layer for mail domains that keeps the database and the mail server in step, for
    /// on-premise organizations and for cloud office tenants.
    /// </summary>
    public partial class ExchangeMailDomainTransaction : ExchangeBaseTransaction, IExchangeMailDomainTransaction
    {
        #region Variables

        private ILicenseTransaction _license;

        private IEndpointsTransaction _endpoints;

        private ITriggersTransaction _triggers;


        #endregion

        #region Properties
        public ILicenseTransaction License
        {
            get { return _license; }
            set { _license = value; }
        }
        public IEndpointsTransaction Endpoints
        {
            get { return _endpoints ?? (_endpoints = new EndpointsTransaction()); }
            set { _endpoints = value; }
        }
        public ITriggersTransaction Triggers
        {
            get { return _triggers ?? (_triggers = new TriggersTransaction()); }
            set { _triggers = value; }
        }
        #endregion

        #region ExchangeMailDomains
        /// <summary>
        /// Wraps the domains matching the search in a single list DTO.
        /// </summary>
        public ExchangeMailDomainsDto GetAllExchangemailDomains(ExchangeMailDomainSearchDto exgaMailDomainSearch)
        {
            ExchangeMailDomainsDto returnResult;

            using (var scope = new UnitOfWorkScope())
            {
                var component = Components.GetExchangemailDomains(scope, exgaMailDomainSearch);

                returnResult =
                    new ExchangeMailDomainsDto() {
                        ExchangeMailDomains = Page(component, exgaMailDomainSearch).ToList(),
                        TotalRecords = component.Count
                    };

                scope.Complete();
            }

            return returnResult;
        }


        public ExchangeMailDomainDto AddOrganizationMailDomain(ExchangeMailDomainDto maildomainDto, ServerRoleDto serverRoleDetails)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var exchangeServer = Components.GetRFServerDetails(scope, maildomainDto.OrganizationId);
                if (exchangeServer == null)
                {
                    return Refused(maildomainDto, Messages.OrganizationNotFound);
                }
                // Copied onto the DTO before the server call so that both the operation and the
                // later database write see the organization's server role.
                maildomainDto.ServerRoleId = exchangeServer.ServerRoleId;
                // The check is scoped by name, server role and organization, not by name alone.
                if (!Components.IsonPremiseRelayDomainExists(scope, maildomainDto.MailDomain, maildomainDto.ServerRoleId, exchangeServer.OrganizationId))
                {
                    var component = Operations.AddOrganizationMailDomain(maildomainDto, exchangeServer);
                    // The domain row is written only when the mail server accepted it.
                    if (component.IsSuccess)
                    {
                        AddExchangeMailDomainData(maildomainDto, exchangeServer, scope);
                        scope.Complete();
                        maildomainDto.IsSuccess = true;
                        maildomainDto.Message = component.Message;
                        if (Triggers?.FireTigger(maildomainDto.ServerRoleId, maildomainDto) == false)
                            maildomainDto.ErrorDesc = Messages.TriggerNotRun;
                        return maildomainDto;
                    }
                    // On a server failure nothing is written, and the server's answer is
                    // returned to the caller.
                    return Refused(maildomainDto, component.Message);
                }
                return Refused(maildomainDto, Messages.MailDomainNotAvailable);
            }
        }

        public StatusDto DeleteOrganizationMailDomain(int mailDomainId, int deletedBy)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var mailDomain = Components.GetExchangemailDomainDetails(scope, mailDomainId);
                if (mailDomain == null)
                {
                    return Refused(Messages.MailDomainNotOnServer);
                }
                // The server result is not read, so the database removal runs whatever the mail
                // server answered.
                var component = Operations.DeleteOrganizationMailDomain(mailDomain);

                var status = Components.RemoveExchangemailDomain(scope, mailDomainId, deletedBy);
                scope.Complete();
                if (Triggers?.FireTigger(mailDomain.ServerRoleId, mailDomain) == false)
                    status.ErrorDesc = Messages.TriggerNotRun;
                return status;
            } 
        }

        public StatusDto UpdateMailDomainType(UpdateMailDomainDto maildomainDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var component = Operations.UpdateMailDomainType(scope, maildomainDto);
                // The database is changed only when the mail server answers OK; otherwise the
                // server's message and status are passed back.
                if(component.IsSuccess)
                {
                   var status = Components.UpdateMailDomainType(scope, maildomainDto);
                   scope.Complete();
                   return status;
                }

                return component;
                
            } 
        }
        public ExchangeMailDomainDto GetExchangemailDomainDetails(int exgMaildomainId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return Components.GetExchangemailDomainDetails(scope, exgMaildomainId);
            } 
        }
        public StatusDto EnableDisableMailDomain(UpdateMailDomainDto maildomainDto)
        {
            StatusDto returnResult;
            using (var scope = new UnitOfWorkScope())
            {
                returnResult = Components.EnableDisableMailDomain(scope, maildomainDto);
                // Here the order is reversed: the database goes first, and the server is told only
                // when the row changed. The server call's result is not inspected, so the caller
                // always gets the database status.
                if(returnResult.IsSuccess)
                {
                    Operations.UpdateMailDomainType(scope, maildomainDto);
                }
                scope.Complete();
            }

            return returnResult;
        }
        #endregion

        #region Offic365
        public Office365MailDomainDto AddOffice365MailDomain(Office365MailDomainDto maildomainDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var exchangeServer = Components.GetRFServerDetails(scope, maildomainDto.OrganizationId);
                if (exchangeServer == null)
                {
                    return Refused(maildomainDto, Messages.OrganizationNotFound);
                }
                // Duplicate check for cloud domains, scoped by name, server role and organization.
                if (Components.IsOffice365DomainExists(scope, maildomainDto.MailDomain, maildomainDto.ServerRoleId, exchangeServer.OrganizationId))
                {
                    return Refused(maildomainDto, Messages.MailDomainNotAvailable);
                }
                // Cloud domains are always stored unverified; VerifyOffice365MailDomain is the
                // path that changes this. The domain is added to the tenant first, which gives the TXT
                // record that proves the tenant holds it.
                maildomainDto.IsVerified = false;
                try
                {
                    maildomainDto.DnsTxtRecord = Endpoints.AddOffice365MailDomain(exchangeServer.OrganizationId, maildomainDto.MailDomain).DnsTxtRecord;
                }
                catch (HCException ex)
                {
                    return Refused(maildomainDto, ex.Message);
                }
                var status = Components.AddOffice365MailDomain(scope, maildomainDto, exchangeServer);
                scope.Complete();
                maildomainDto.MailDomainId = status.ReturnCode;
                maildomainDto.IsSuccess = true;
                maildomainDto.Message = Messages.Success;
                return maildomainDto;
            }
        }

        public StatusDto DeleteOffice365MailDomain(int mailDomainId, int deletedBy)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // the domain leaves the tenant first
                var refused = InTenant(scope, mailDomainId, Endpoints.DeleteOffice365MailDomain);
                if (refused != null)
                    return refused;
                var status = Components.RemoveExchangemailDomain(scope, mailDomainId, deletedBy);
                scope.Complete();
                return status;
            }
        }

        public StatusDto VerifyOffice365MailDomain(int mailDomainId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // Office 365 confirms the domain (its TXT record found) before it is kept verified
                var refused = InTenant(scope, mailDomainId, Endpoints.ConfirmOffice365MailDomain);
                if (refused != null)
                    return refused;
                var status = Components.VerifyOffice365MailDomain(scope, mailDomainId);
                scope.Complete();
                return status;
            }
        }

        /// <summary>
        /// Does to the tenant what the call asks about the Office 365 mail domain (its organization and name); null
        /// when it is done (or the domain is not kept), else its refusal with the agent's reason.
        /// </summary>
        private StatusDto InTenant(UnitOfWorkScope scope, int mailDomainId, System.Action<int, string> call)
        {
            var mailDomain = Components.GetMailDomainDnsRecord(scope, mailDomainId);
            try
            {
                if (mailDomain != null)
                    call(mailDomain.OrganizationId, mailDomain.MailDomain);
                return null;
            }
            catch (HCException ex)
            {
                return Refused(ex.Message);
            }
        }

        public Office365MailDomainDto GetMailDomainDnsRecord(int mailDomainId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return Components.GetMailDomainDnsRecord(scope, mailDomainId);

            }
        }
        #endregion

    }
}
