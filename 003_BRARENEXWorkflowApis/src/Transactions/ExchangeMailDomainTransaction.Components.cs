using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The mail domain transaction's two sides: Components keeps the domains in the
    /// exchangemaildomain table, Operations tells the organization's Exchange server.
    /// </summary>
    public partial class ExchangeMailDomainTransaction
    {
        #region Variables

        /// <summary>
        /// The type that makes an accepted domain its organization's default.
        /// </summary>
        public const string DefaultDomainType = "Default";

        private MailDomainComponents _components;

        private MailDomainOperations _operations;

        #endregion

        #region Properties

        private MailDomainComponents Components => _components ?? (_components = new MailDomainComponents());

        private MailDomainOperations Operations => _operations ?? (_operations = new MailDomainOperations(this));

        #endregion

        #region Methods

        /// <summary>
        /// Keeps an accepted domain the server took: its row, and the organization's count and
        /// default domain (the first domain of an organization is its default).
        /// </summary>
        private static void AddExchangeMailDomainData(ExchangeMailDomainDto maildomainDto, Organization organization, UnitOfWorkScope scope)
        {
            var mailDomain = new ExchangeMailDomain
            {
                MailDomain = maildomainDto.MailDomain,
                MailDomainType = maildomainDto.MailDomainType,
                OrganizationId = organization.OrganizationId,
                OrganizationName = organization.SystemName,
                ServerRoleId = organization.ServerRoleId,
                OwnerId = organization.OwnerId,
                AddedBy = maildomainDto.ApiUserId,
                IsPrimary = string.IsNullOrEmpty(organization.DefaultDomain)
            };
            scope.Repository<ExchangeMailDomain>().Insert(mailDomain);
            maildomainDto.MailDomainId = mailDomain.MailDomainId;
            maildomainDto.OwnerId = mailDomain.OwnerId;
            maildomainDto.OrganizationName = mailDomain.OrganizationName;
            if (mailDomain.IsPrimary)
            {
                organization.DefaultDomain = mailDomain.MailDomain;
            }
            organization.TotalMailDomains++;
            scope.Repository<Organization>().Update(organization);
        }

        private static ExchangeMailDomainDto ToDto(ExchangeMailDomain mailDomain)
        {
            return mailDomain == null ? null : new ExchangeMailDomainDto
            {
                MailDomainId = mailDomain.MailDomainId,
                MailDomain = mailDomain.MailDomain,
                MailDomainType = mailDomain.IsPrimary ? DefaultDomainType : mailDomain.MailDomainType,
                MailServerIp = mailDomain.MailServerIp,
                OrganizationId = mailDomain.OrganizationId,
                OrganizationName = mailDomain.OrganizationName,
                ServerRoleId = mailDomain.ServerRoleId,
                Provider = mailDomain.Provider,
                OwnerId = mailDomain.OwnerId,
                IsDisabled = mailDomain.IsDisabled,
                IsVerified = mailDomain.IsVerified,
                DnsTxtRecord = mailDomain.DomainMxRecord,
                OrganizationMSOLId = mailDomain.OrganizationMSOLId
            };
        }

        #endregion

        #region Components

        /// <summary>
        /// The accepted domains as the exchangemaildomain table keeps them.
        /// </summary>
        private class MailDomainComponents
        {
            public IList<ExchangeMailDomainDto> GetExchangemailDomains(UnitOfWorkScope scope, ExchangeMailDomainSearchDto search)
            {
                search = search ?? new ExchangeMailDomainSearchDto();
                return scope.Repository<ExchangeMailDomain>().Where(d =>
                        (search.OwnerId == 0 || d.OwnerId == search.OwnerId)
                        && (search.OrganizationId == 0 || d.OrganizationId == search.OrganizationId)
                        && (string.IsNullOrEmpty(search.MailDomain) || (search.ExactMatch
                            ? string.Equals(d.MailDomain, search.MailDomain, StringComparison.OrdinalIgnoreCase)
                            : (d.MailDomain ?? "").IndexOf(search.MailDomain, StringComparison.OrdinalIgnoreCase) >= 0)))
                    .OrderBy(d => d.MailDomain).Select(ToDto).ToList();
            }

            /// <summary>
            /// The organization whose Exchange server holds the domain, or null.
            /// </summary>
            public Organization GetRFServerDetails(UnitOfWorkScope scope, int organizationId)
            {
                return scope.Repository<Organization>().GetById(organizationId);
            }

            public bool IsonPremiseRelayDomainExists(UnitOfWorkScope scope, string mailDomain, int serverRoleId, int organizationId)
            {
                return scope.Repository<ExchangeMailDomain>().FirstOrDefault(d => string.Equals(d.MailDomain, mailDomain, StringComparison.OrdinalIgnoreCase)
                    && (d.ServerRoleId == serverRoleId || d.OrganizationId == organizationId)) != null;
            }

            public bool IsOffice365DomainExists(UnitOfWorkScope scope, string mailDomain, int serverRoleId, int organizationId)
            {
                return IsonPremiseRelayDomainExists(scope, mailDomain, serverRoleId, organizationId);
            }

            public ExchangeMailDomainDto GetExchangemailDomainDetails(UnitOfWorkScope scope, int mailDomainId)
            {
                return ToDto(scope.Repository<ExchangeMailDomain>().GetById(mailDomainId));
            }

            /// <summary>
            /// Deletes the row; when it was its organization's default, the next domain left
            /// becomes the default.
            /// </summary>
            public StatusDto RemoveExchangemailDomain(UnitOfWorkScope scope, int mailDomainId, int deletedBy)
            {
                var repository = scope.Repository<ExchangeMailDomain>();
                var mailDomain = repository.GetById(mailDomainId);
                if (mailDomain == null)
                {
                    return Refused(Messages.MailDomainNotOnServer);
                }
                repository.Delete(mailDomain);
                var organization = scope.Repository<Organization>().GetById(mailDomain.OrganizationId);
                if (organization != null)
                {
                    organization.TotalMailDomains = Math.Max(organization.TotalMailDomains - 1, 0);
                    if (mailDomain.IsPrimary)
                    {
                        var next = repository.Where(d => d.OrganizationId == organization.OrganizationId).OrderBy(d => d.MailDomainId).FirstOrDefault();
                        organization.DefaultDomain = next?.MailDomain;
                        if (next != null)
                        {
                            next.IsPrimary = true;
                            repository.Update(next);
                        }
                    }
                    scope.Repository<Organization>().Update(organization);
                }
                return new StatusDto { IsSuccess = true, Message = Messages.MailDomainDeleted };
            }

            /// <summary>
            /// Keeps the domain's type; the default type makes it its organization's default
            /// domain in place of the one before.
            /// </summary>
            public StatusDto UpdateMailDomainType(UnitOfWorkScope scope, UpdateMailDomainDto maildomainDto)
            {
                var repository = scope.Repository<ExchangeMailDomain>();
                var mailDomain = repository.GetById(maildomainDto.MailDomainId);
                if (mailDomain == null)
                {
                    return Refused(Messages.MailDomainNotOnServer);
                }
                if (string.Equals(maildomainDto.MailDomainType, DefaultDomainType, StringComparison.OrdinalIgnoreCase))
                {
                    foreach (var other in repository.Where(d => d.OrganizationId == mailDomain.OrganizationId && d.IsPrimary).ToList())
                    {
                        other.IsPrimary = false;
                        repository.Update(other);
                    }
                    mailDomain.IsPrimary = true;
                    var organization = scope.Repository<Organization>().GetById(mailDomain.OrganizationId);
                    if (organization != null)
                    {
                        organization.DefaultDomain = mailDomain.MailDomain;
                        scope.Repository<Organization>().Update(organization);
                    }
                }
                else
                {
                    mailDomain.MailDomainType = maildomainDto.MailDomainType;
                }
                mailDomain.ModifiedBy = maildomainDto.UpdatedBy;
                repository.Update(mailDomain);
                return new StatusDto { IsSuccess = true, Message = Messages.UpdatedSuccessfully };
            }

            public StatusDto EnableDisableMailDomain(UnitOfWorkScope scope, UpdateMailDomainDto maildomainDto)
            {
                var repository = scope.Repository<ExchangeMailDomain>();
                var mailDomain = repository.GetById(maildomainDto.MailDomainId);
                if (mailDomain == null)
                {
                    return Refused(Messages.MailDomainNotOnServer);
                }
                mailDomain.IsDisabled = maildomainDto.IsDisabled;
                mailDomain.ModifiedBy = maildomainDto.UpdatedBy;
                repository.Update(mailDomain);
                return new StatusDto { IsSuccess = true, Message = Messages.UpdatedSuccessfully };
            }

            /// <summary>
            /// Keeps a cloud domain; the status's ReturnCode is its new id.
            /// </summary>
            public StatusDto AddOffice365MailDomain(UnitOfWorkScope scope, Office365MailDomainDto maildomainDto, Organization organization)
            {
                var mailDomain = new ExchangeMailDomain
                {
                    MailDomain = maildomainDto.MailDomain,
                    MailDomainType = maildomainDto.MailDomainType,
                    OrganizationId = organization.OrganizationId,
                    OrganizationName = organization.SystemName,
                    ServerRoleId = organization.ServerRoleId,
                    OwnerId = organization.OwnerId,
                    AddedBy = maildomainDto.ApiUserId,
                    IsO365Maildomain = true,
                    IsVerified = false,
                    OrganizationMSOLId = organization.OrganizationMSOLId,
                    DomainMxRecord = maildomainDto.DnsTxtRecord
                };
                scope.Repository<ExchangeMailDomain>().Insert(mailDomain);
                return new StatusDto { IsSuccess = true, ReturnCode = mailDomain.MailDomainId };
            }

            public StatusDto VerifyOffice365MailDomain(UnitOfWorkScope scope, int mailDomainId)
            {
                var repository = scope.Repository<ExchangeMailDomain>();
                var mailDomain = repository.GetById(mailDomainId);
                if (mailDomain == null)
                {
                    return Refused(Messages.MailDomainNotOnServer);
                }
                mailDomain.IsVerified = true;
                repository.Update(mailDomain);
                return new StatusDto { IsSuccess = true, Message = Messages.Success };
            }

            public Office365MailDomainDto GetMailDomainDnsRecord(UnitOfWorkScope scope, int mailDomainId)
            {
                var mailDomain = scope.Repository<ExchangeMailDomain>().GetById(mailDomainId);
                return mailDomain == null ? null : new Office365MailDomainDto
                {
                    MailDomainId = mailDomain.MailDomainId,
                    MailDomain = mailDomain.MailDomain,
                    OrganizationId = mailDomain.OrganizationId,
                    DnsTxtRecord = mailDomain.DomainMxRecord,
                    IsVerified = mailDomain.IsVerified,
                    IsSuccess = true
                };
            }
        }

        #endregion

        #region Operations

        /// <summary>
        /// The accepted domains as the organization's Exchange server keeps them.
        /// </summary>
        private class MailDomainOperations
        {
            private readonly ExchangeMailDomainTransaction _transaction;

            public MailDomainOperations(ExchangeMailDomainTransaction transaction)
            {
                _transaction = transaction;
            }

            public StatusDto AddOrganizationMailDomain(ExchangeMailDomainDto maildomainDto, Organization organization)
            {
                var pdto = new ExchangeMailDomainPDto { OrganizationName = organization.SystemName, MailDomainName = maildomainDto.MailDomain, DomainType = maildomainDto.MailDomainType, IsDefault = string.IsNullOrEmpty(organization.DefaultDomain) };
                return StatusOf(_transaction.ExchangeOf(organization, pdto).AddOrganizationMailDomain(pdto));
            }

            public StatusDto DeleteOrganizationMailDomain(ExchangeMailDomainDto mailDomain)
            {
                var organization = _transaction.GetOrganizationDetail(mailDomain.OrganizationId);
                if (organization == null)
                {
                    return Refused(Messages.OrganizationNotFound);
                }
                var pdto = new ExchangeMailDomainPDto { OrganizationName = organization.SystemName, MailDomainName = mailDomain.MailDomain };
                return StatusOf(_transaction.ExchangeOf(organization, pdto).DeleteOrganizationMailDomain(pdto));
            }

            public StatusDto UpdateMailDomainType(UnitOfWorkScope scope, UpdateMailDomainDto maildomainDto)
            {
                var mailDomain = scope.Repository<ExchangeMailDomain>().GetById(maildomainDto.MailDomainId);
                var organization = mailDomain == null ? null : scope.Repository<Organization>().GetById(mailDomain.OrganizationId);
                if (organization == null)
                {
                    return Refused(Messages.MailDomainNotOnServer);
                }
                var isDefault = string.Equals(maildomainDto.MailDomainType, DefaultDomainType, StringComparison.OrdinalIgnoreCase);
                var pdto = new ExchangeMailDomainPDto
                {
                    OrganizationName = organization.SystemName,
                    MailDomainName = mailDomain.MailDomain,
                    DomainType = isDefault || string.IsNullOrEmpty(maildomainDto.MailDomainType) ? mailDomain.MailDomainType : maildomainDto.MailDomainType,
                    IsDefault = isDefault
                };
                return StatusOf(_transaction.ExchangeOf(organization, pdto).UpdateMailDomainType(pdto));
            }
        }

        #endregion
    }
}
