using System;
using System.Linq;
using BRARENEX.Common;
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
        /// Counts each organization's Office 365 users.
        /// </summary>
        private StatusDto SyncOffice365Users(int orgId)
        {
            return EachOrganization(orgId, (scope, organization) =>
                organization.TotalOffice365Users = scope.Repository<O365User>().Where(u => u.OrganizationId == organization.OrganizationId && !u.IsDeleted).Count());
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
