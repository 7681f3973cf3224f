using BRARENEX.Common.Provisioning.Dtos.ActiveDirectory;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using System;
using System.Collections.Generic;
using System.Linq;
using ExchangeRecipientDto = BRARENEX.Workflow.Apis.Models.ExchangeServer.ExchangeRecipientDto;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// A call to the provisioning agent of an organization's server, named by its sync endpoint:
    /// new DeleteSyncProvTransaction() { SyncEndpoint = "DeleteExchangeOrganization" }.ApiClient().Post&lt;TIn, TOut&gt;(input).
    /// </summary>
    public abstract class SyncProvTransaction : TransactionBase
    {
        /// <summary>
        /// The agent's operation the client posts to.
        /// </summary>
        public string SyncEndpoint { get; set; }

        public SyncProvApiClient ApiClient()
        {
            return new SyncProvApiClient(this);
        }

        /// <summary>
        /// Runs the sync endpoint with the input on the agent; its answer.
        /// </summary>
        protected internal abstract object Send(object input);

        protected IServersTransaction Servers => ResolveType<IServersTransaction>();

        protected IEndpointsTransaction Endpoints { get; } = new EndpointsTransaction();
    }

    /// <summary>
    /// Posts an input to the sync endpoint of its transaction and hands back the answer.
    /// </summary>
    public class SyncProvApiClient
    {
        private readonly SyncProvTransaction _transaction;

        public SyncProvApiClient(SyncProvTransaction transaction)
        {
            _transaction = transaction;
        }

        public TOut Post<TIn, TOut>(TIn input)
        {
            return (TOut)_transaction.Send(input);
        }
    }

    /// <summary>
    /// Deletes an organization on its server ("DeleteExchangeOrganization", ...): drops it where its
    /// credentials say it stands (its OU on an Active Directory role's domain controller, the
    /// organization on an Exchange server).
    /// </summary>
    public class DeleteSyncProvTransaction : SyncProvTransaction
    {
        protected internal override object Send(object input)
        {
            var credentials = ((OrganizationDto)input).Credentials;
            var role = Servers.GetServerRoleDetails(credentials.ServerRoleId);
            Common.Provisioning.Dtos.StatusPDto deleted;
            if (string.Equals(credentials.RoleName, OrganizationTransaction.ActiveDirectoryRole, StringComparison.OrdinalIgnoreCase))
            {
                var pdto = new ActiveDirectoryOrganizationPDto { OrganizationName = credentials.OrganizationName, OrganizationalUnit = credentials.OUPath, DomainName = credentials.DomainName };
                deleted = OrganizationTransaction.ActiveDirectoryOf(Servers, Endpoints, role, pdto).DeleteActiveDirectoryOrganization(pdto);
            }
            else
            {
                var pdto = new ExchangeOrganizationPDto { OrganizationName = credentials.OrganizationName, OrganizationalUnit = credentials.OUPath, MailDomainName = credentials.DefaultDomain };
                deleted = OrganizationTransaction.ExchangeOf(Servers, Endpoints, role, pdto).DeleteVirtualOrganization(pdto);
            }
            return new OrganizationDeleteResponse { IsSuccess = deleted != null && deleted.IsSucceed, Message = deleted?.StatusMessage };
        }
    }

    /// <summary>
    /// Sets up where an organization's recipients are managed: "SetExchangeRecipientManagement" makes
    /// an Active Directory organization's OU (kept on the organization with its UPN suffix) on the
    /// domain controller of its role, or a sub-OU of it.
    /// </summary>
    public class MailboxSyncProvTransaction : SyncProvTransaction
    {
        protected internal override object Send(object input)
        {
            if (SyncEndpoint != "SetExchangeRecipientManagement")
            {
                throw new NotSupportedException(SyncEndpoint);
            }
            using (var scope = new UnitOfWorkScope())
            {
                var subOrganization = input as ActiveDirectorySubOrganizationDto;
                var organization = scope.Repository<Organization>().GetById(subOrganization?.OrganizationId ?? ((ActiveDirectoryOrganizationDto)input).OrganizationId);
                var pdto = new ActiveDirectoryOrganizationPDto { OrganizationName = organization.SystemName, DomainName = organization.OrganizationSuffix };
                var endpoint = OrganizationTransaction.ActiveDirectoryOf(Servers, Endpoints, Servers.GetServerRoleDetails(organization.ServerRoleId), pdto);
                if (subOrganization != null)
                {
                    pdto.OrganizationalUnit = "OU=" + subOrganization.OUName + "," + organization.OUPath;
                    var madeSub = endpoint.CreateActiveDirectoryOrganization(pdto);
                    return new ActiveDirectorySubOrganizationDto { OrganizationId = organization.OrganizationId, IsSuccess = madeSub != null && madeSub.IsSucceed, Message = madeSub?.StatusMessage ?? pdto.OrganizationalUnit };
                }

                var directory = (ActiveDirectoryOrganizationDto)input;
                pdto.DomainName = directory.OrganizationSuffix ?? directory.DomainName;
                pdto.OrganizationalUnit = "OU=" + organization.SystemName + "," + pdto.RootOU;
                var made = endpoint.CreateActiveDirectoryOrganization(pdto);
                if (made != null && made.IsSucceed)
                {
                    organization.OUPath = pdto.OrganizationalUnit;
                    organization.OrganizationSuffix = pdto.DomainName;
                    organization.DomainName = directory.DomainName;
                    scope.Repository<Organization>().Update(organization);
                    scope.Commit();
                }
                return new ActiveDirectoryOrganizationDto { OrganizationId = organization.OrganizationId, IsSuccess = made != null && made.IsSucceed, Message = made?.StatusMessage };
            }
        }
    }

    /// <summary>
    /// Reads from an organization's server what it holds: "GetExistingUsers" the users of its OU on
    /// the domain controller, "GetMailboxPolicies" the ActiveSync mailbox policies of its Exchange server.
    /// </summary>
    public class UsersSyncProvTransaction : SyncProvTransaction
    {
        protected internal override object Send(object input)
        {
            var credentials = ((OrganizationDto)input).Credentials;
            var role = Servers.GetServerRoleDetails(credentials.ServerRoleId);
            switch (SyncEndpoint)
            {
                case "GetExistingUsers":
                    var organization = new ActiveDirectoryOrganizationPDto { OrganizationName = credentials.OrganizationName, OrganizationalUnit = credentials.OUPath, DomainName = credentials.DomainName };
                    var users = OrganizationTransaction.ActiveDirectoryOf(Servers, Endpoints, role, organization).GetOrganizationADUsers(organization);
                    return new ExchangeRecipientListDto
                    {
                        IsSuccess = users != null,
                        ExchangeRecipients = (users?.Recipients ?? new Dictionary<string, string>()).Select(r => new ExchangeRecipientDto { EmailAddress = r.Key, DisplayName = r.Value }).ToList()
                    };
                case "GetMailboxPolicies":
                    var pdto = new ExchangeSettingsPDto();
                    var policies = OrganizationTransaction.ExchangeOf(Servers, Endpoints, role, pdto).GetAllActiveSyncPoliciesSettings(pdto);
                    return new ActiveSyncPoliciesDto
                    {
                        IsSuccess = policies != null,
                        ActiveSyncPolicies = (policies?.Policies ?? new List<string>()).Select(p => new ActiveSyncPolicyDto { Name = p }).ToList()
                    };
                default:
                    throw new NotSupportedException(SyncEndpoint);
            }
        }
    }
}
