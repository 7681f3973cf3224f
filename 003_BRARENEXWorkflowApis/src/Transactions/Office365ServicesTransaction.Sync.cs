using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The stages of the Office 365 sync (the rest of the class is in Office365ServicesTransaction.cs); orgId 0 is
    /// every Office 365 organization kept.
    /// </summary>
    public partial class Office365ServicesTransaction
    {
        #region Private Methods

        /// <summary>
        /// Takes each organization's details (company, domain, contact) from its tenant as Office 365 holds it;
        /// refused for an organization that is not kept, or whose tenant Office 365 does not hold.
        /// </summary>
        private StatusDto SyncAllOrganization(int orgId)
        {
            try
            {
                using (var scope = new UnitOfWorkScope())
                {
                    var organizations = ProvisioningEndpoint.O365Organizations(scope, orgId);
                    if (orgId != 0 && !organizations.Any())
                    {
                        return new StatusDto("There is no Office 365 organization " + orgId + ".");
                    }
                    foreach (var organization in organizations)
                    {
                        var customer = ProvisioningEndpoint.GetO365Customer(ServerTransaction, Endpoints, organization);
                        if (customer == null)
                        {
                            return new StatusDto("Office 365 holds no tenant of " + organization.SystemName + ".");
                        }
                        Transactions.OrganizationTransaction.Fill(organization, customer);
                        scope.Repository<Organization>().Update(organization);
                    }
                    scope.Commit();
                    return new StatusDto(organizations.Count + " Office 365 organizations synced.", ActionStatus.Successful);
                }
            }
            catch (Exception exception)
            {
                return new StatusDto(exception.Message);
            }
        }

        /// <summary>
        /// Counts each organization's subscriptions and, for each, the users holding one of its licences.
        /// </summary>
        private StatusDto SyncOffice365Subscription(int orgId)
        {
            return EachOrganization(orgId, (scope, organization) =>
            {
                var users = scope.Repository<O365User>().Where(u => u.OrganizationId == organization.OrganizationId && !u.IsDeleted).ToList();
                var subscriptions = scope.Repository<O365Subscription>().Where(s => s.OrganizationId == organization.OrganizationId && !s.IsDeleted).ToList();
                foreach (var subscription in subscriptions)
                {
                    var id = subscription.O365SubscriptionId.ToString();
                    subscription.ConsumedQuantity = users.Count(u => (u.O365SubscriptionIds ?? string.Empty).Split(',').Contains(id));
                    scope.Repository<O365Subscription>().Update(subscription);
                }
                organization.TotalSubscriptions = subscriptions.Count;
            });
        }

        /// <summary>
        /// Takes each organization's users from its tenant: a user the tenant no longer holds is marked deleted, one
        /// not kept yet is kept with the subscriptions whose licences it holds, and the users are counted.
        /// </summary>
        private StatusDto SyncOffice365Users(int orgId)
        {
            return EachOrganization(orgId, (scope, organization) =>
            {
                var settings = new Office365CspSettingsPDto();
                var endpoint = Transactions.OrganizationTransaction.Office365Of(ServerTransaction, Endpoints, ServerTransaction.GetServerRoleDetails(organization.ServerRoleId), settings);
                var accounts = endpoint.GetUsers(new Office365TenantSettingsPDto { Settings = settings, CustomerId = organization.OrganizationMSOLId })?.Users ?? new List<Office365UserAccountPDto>();
                bool Same(string upn, string other) => string.Equals(upn, other, StringComparison.OrdinalIgnoreCase);

                var kept = scope.Repository<O365User>().Where(u => u.OrganizationId == organization.OrganizationId && !u.IsDeleted).ToList();
                foreach (var user in kept.Where(u => !accounts.Any(a => Same(a.UserPrincipalName, u.UserPrincipalName))))
                {
                    user.IsDeleted = true;
                    scope.Repository<O365User>().Update(user);
                }
                var subscriptions = scope.Repository<O365Subscription>().Where(s => s.OrganizationId == organization.OrganizationId && !s.IsDeleted).ToList();
                foreach (var account in accounts.Where(a => !kept.Any(u => Same(a.UserPrincipalName, u.UserPrincipalName))))
                {
                    scope.Repository<O365User>().Add(new O365User
                    {
                        UserName = account.UserPrincipalName,
                        DisplayName = account.DisplayName,
                        FirstName = account.FirstName,
                        LastName = account.LastName,
                        OwnerId = organization.OwnerId,
                        OrganizationId = organization.OrganizationId,
                        OrganizationName = organization.SystemName,
                        ServerRoleId = organization.ServerRoleId,
                        MSOLId = account.UserId,
                        UserPrincipalName = account.UserPrincipalName,
                        Email = account.UserPrincipalName,
                        UsageLocation = organization.Region,
                        O365SubscriptionIds = string.Join(",", subscriptions.Where(s => account.SubscriptionIds != null && account.SubscriptionIds.Contains(s.SubscriptionMSOLId)).Select(s => s.O365SubscriptionId)),
                        StartDate = DateTime.UtcNow
                    });
                }
                organization.TotalOffice365Users = accounts.Count;
            });
        }

        /// <summary>
        /// Counts each organization's mail domains.
        /// </summary>
        private StatusDto SyncExchangeMailDomains(int orgId)
        {
            return EachOrganization(orgId, (scope, organization) =>
                organization.TotalMailDomains = scope.Repository<ExchangeMailDomain>().Where(d => d.OrganizationId == organization.OrganizationId).Count());
        }

        /// <summary>
        /// Runs the stage on each Office 365 organization kept and saves them; an error ends the stage.
        /// </summary>
        private static StatusDto EachOrganization(int orgId, Action<UnitOfWorkScope, Organization> stage)
        {
            try
            {
                using (var scope = new UnitOfWorkScope())
                {
                    foreach (var organization in ProvisioningEndpoint.O365Organizations(scope, orgId))
                    {
                        stage(scope, organization);
                        scope.Repository<Organization>().Update(organization);
                    }
                    scope.Commit();
                    return new StatusDto(true);
                }
            }
            catch (Exception exception)
            {
                return new StatusDto(exception.Message);
            }
        }

        #endregion
    }
}
