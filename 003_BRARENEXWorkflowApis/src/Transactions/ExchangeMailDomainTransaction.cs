using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Hooks.Interfaces;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Constants.Constants;
using System.Net;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Service layer for mail domains that keeps the database and the mail server in step, for
    /// on-premise organizations and for cloud office tenants.
    /// </summary>
    public class ExchangeMailDomainTransaction : ExchangeBaseTransaction, IExchangeMailDomainTransaction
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
            get { return _endpoints; }
            set { _endpoints = value; }
        }
        public ITriggersTransaction Triggers
        {
            get { return _triggers; }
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
                        Domains = component
                    };

                scope.Complete();
            }

            return returnResult;
        }


        public ExchangeMailDomainDto AddOrganizationMailDomain(ExchangeMailDomainDto maildomainDto, ServerRoleDto serverRoleDetails)
        {
            StatusDto Statusdto = new StatusDto();
            using (var scope = new UnitOfWorkScope())
            {
                var exchangeServer = Components.GetRFServerDetails(scope, maildomainDto.ServerRoleId);   
                // Copied onto the DTO before the server call so that both the operation and the
                // later database write see the organization server id.
                maildomainDto.ExchangeOrganizationID = exchangeServer.OrganizationServerId;
                if (maildomainDto.IsRelay)
                {
                    // Only relay domains are checked for duplicates; the check is scoped by name,
                    // server role and organization, not by name alone.
                    if (!Components.IsonPremiseRelayDomainExists(scope, maildomainDto.Name, maildomainDto.ServerRoleId, exchangeServer.OrganizationId))
                    {
                        var component = Operations.AddOrganizationMailDomain(maildomainDto, serverRoleDetails);
                        // Any code other than InternalServerError, NoServer or ServerDown counts
                        // as success, so the domain row is written only when the mail server
                        // accepted it.
                        if (component.Message.Code != ResponseCodes.InternalServerError && component.Message.Code != ResponseCodes.NoServer && component.Message.Code != ResponseCodes.ServerDown)
                        {
                            Statusdto.StatusId = component.ExchangeMailDomainId;
                            // The database record takes the id returned by the mail server, which
                            // keeps the two sides keyed alike.
                            maildomainDto.ExgMaildomainId = component.ExchangeMailDomainId;
                            AddExchangeMailDomainData(maildomainDto, Statusdto, scope);
                            return component;
                        }
                        else
                        {
                            // On a server failure nothing is written, and the server's response is
                            // returned to the caller unchanged.
                            scope.Complete();
                            return component;
                        }
                    }
                    else
                    {
                        return new ExchangeMailDomainDto()
                        {
                            Message = new MessageDto()
                            {
                                Message = "Duplicate Domain Name",
                                Code = ResponseCodes.InternalServerError
                            },
                        };
                    }
                }
                else
                {
                    // Non-relay domains go straight to the mail server without a duplicate check.
                    var component = Operations.AddOrganizationMailDomain(maildomainDto, serverRoleDetails);
                    if (component.Message.Code != ResponseCodes.InternalServerError && component.Message.Code != ResponseCodes.NoServer && component.Message.Code != ResponseCodes.ServerDown)
                    {
                        Statusdto.StatusId = component.ExchangeMailDomainId;
                        maildomainDto.ExgMaildomainId = component.ExchangeMailDomainId;
                        AddExchangeMailDomainData(maildomainDto, Statusdto, scope);
                        return component;
                    }
                    else
                    {
                        scope.Complete();
                        return component;
                    }
                }
            }
        }

        public StatusDto DeleteOrganizationMailDomain(int mailDomainId, int deletedBy)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // The server result is not read, so the database removal runs whatever the mail
                // server answered.
                var component = Operations.DeleteOrganizationMailDomain(mailDomainId);
                
                return Components.RemoveExchangemailDomain(scope, mailDomainId, deletedBy);
            } 
        }

        public StatusDto UpdateMailDomainType(UpdateMailDomainDto maildomainDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var component = Operations.UpdateMailDomainType(maildomainDto);
                // The database is changed only when the mail server answers OK; otherwise the
                // server's message and status are passed back.
                if(HttpStatusCode.OK == component.Message.Code)
                {
                   return Components.UpdateMailDomainType(scope, maildomainDto);
                }

                return new StatusDto()
                {
                    Message=component.Message,
                    StatusId=component.Status
                };
                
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
                // when a positive id comes back. The server call's result is not inspected, so the
                // caller always gets the database status.
                if(returnResult.StatusId > 0)
                {
                    Operations.UpdateMailDomainType(maildomainDto);
                }
            }

            return returnResult;
        }
        #endregion

        #region Offic365
        public Office365MailDomainDto AddOffice365MailDomain(Office365MailDomainDto maildomainDto)
        {
            StatusDto Statusdto = new StatusDto();

            using (var scope = new UnitOfWorkScope())
            {
                var exchangeServer = Components.GetRFServerDetails(scope, maildomainDto.ServerRoleId);
                if(maildomainDto.IsRelay)
                {
                    // Duplicate check for relay cloud domains, scoped by name, server role and
                    // organization.
                    if (!Components.IsOffice365DomainExists(scope, maildomainDto.Name, maildomainDto.ServerRoleId, exchangeServer.OrganizationId))
                    {
                        // Cloud domains are always stored unverified; VerifyOffice365MailDomain is
                        // the path that changes this.
                        maildomainDto.IsVerified = false;
                        Statusdto = Components.AddOffice365MailDomain(scope, maildomainDto);
                        // Set after the insert, so the insert does not see it; only
                        // AddExchangeMailDomainData uses it.
                        maildomainDto.ExchangeOrganizationID = exchangeServer.OrganizationServerId;
                        // Extra domain data is written only when the insert returned a positive
                        // id, for example 42; an id of 0 or less skips it.
                        if (Statusdto.StatusId > 0)
                        {
                            maildomainDto.ExgMaildomainId = Statusdto.StatusId;
                            AddExchangeMailDomainData(maildomainDto, Statusdto, scope);
                        }
                        // The reply always carries OK, so only ExgMaildomainId shows whether the
                        // insert produced a row.
                        return new Office365MailDomainDto()
                        {
                            Message = new MessageDto()
                            {
                                Message = "Success",
                                Code = HttpStatusCode.OK
                            },
                            ExgMaildomainId = Statusdto.StatusId
                        };
                    }
                    else
                    {
                        return new Office365MailDomainDto()
                        {
                            Message = new MessageDto()
                            {
                                Message = "Duplicate Domain Name",
                                Code = ResponseCodes.InternalServerError
                            },
                        };
                    }
                }
                // Non-relay cloud domains follow the same insert steps but skip the duplicate
                // check.
                maildomainDto.IsVerified = false;
                Statusdto = Components.AddOffice365MailDomain(scope, maildomainDto);
                maildomainDto.ExchangeOrganizationID = exchangeServer.OrganizationServerId;
                if (Statusdto.StatusId > 0)
                {
                    maildomainDto.ExgMaildomainId = Statusdto.StatusId;
                    AddExchangeMailDomainData(maildomainDto, Statusdto, scope);
                }
                return new Office365MailDomainDto()
                {
                    Message = new MessageDto()
                    {
                        Message = "Success",
                        Code = HttpStatusCode.OK
                    },
                    ExgMaildomainId = Statusdto.StatusId
                };
            }
        }

        public StatusDto DeleteOffice365MailDomain(int mailDomainId, int deletedBy)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return Components.DeleteOffice365MailDomain(scope, mailDomainId, deletedBy);
            }
        }

        public StatusDto VerifyOffice365MailDomain(int mailDomainId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return Components.VerifyOffice365MailDomain(scope, mailDomainId);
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
