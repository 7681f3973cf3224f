using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using AutoMapper;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

#pragma warning disable CS0108 // 'O365SubscriptionTransaction.DataGateway' hides inherited member 'Office365Transaction.DataGateway'. Use the new keyword if hiding was intended.
namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class O365SubscriptionTransaction
    {
        #region Services

        public SubscriptionListDto ListO365Subscription(SubscriptionSearchDto o365Subscription)
        {
            // The navigation paths are loaded with each record so the mapped list can carry the
            // organisation links and the user.
            var _o365SubscriptionsEntities = DataGateway.GetRecords<O365Subscription>(o365Subscription.Criteria, o365Subscription.Pager, new[] { "OrganizationToO365Subscriptions", "User" });
            var _o365SubList = Mapper.Map<SubscriptionListDto>(_o365SubscriptionsEntities);

            return _o365SubList;
        }

        public SubscriptionListDto AddNewO365Subscription(SubscriptionListDto subListDto, O365OrganizationDto orgInfo)
        {
            var _o365SubListDtoList = new Office365OfferOrdersPDto
            {
                OrgId = orgInfo.OrganizationId,
                TenantDomainName = orgInfo.DefaultDomain,
                UserId = UserId,
                Subscriptions = subListDto.Subscriptions.Select(sub => new Office365SubscriptionPDto { ResourceName = sub.ResourceName, Quantity = sub.Quantity }).ToList()
            };
            var listOfSubs = Office365Of(orgInfo).AddOrganizationSubscription(_o365SubListDtoList);

            // Records are stored only when the provider returns at least one subscription, so an
            // empty or missing response writes nothing locally.
            var added = new SubscriptionListDto { OrganizationId = orgInfo.OrganizationId, Subscriptions = new List<SubscriptionDto>() };
            if (listOfSubs != null && listOfSubs.Subscriptions != null && listOfSubs.Subscriptions.Any())
            {
                using (var _ouow = new UnitOfWorkScope())
                {
                    foreach (var sub in listOfSubs.Subscriptions)
                    {
                        var requested = subListDto.Subscriptions.First(s => s.ResourceName == sub.ResourceName);
                        var entity = _ouow.Repository<O365Subscription>().Add(new O365Subscription
                        {
                            OrganizationId = orgInfo.OrganizationId,
                            OwnerId = orgInfo.OwnerId,
                            ResourceId = requested.ResourceId,
                            ResourceName = sub.ResourceName,
                            Quantity = sub.Quantity,
                            SubscriptionMSOLId = sub.SubscriptionMSOLId,
                            SystemName = orgInfo.SystemName,
                            IsActive = true,
                            IsUsageBased = requested.IsUsageBased,
                            RecurringMode = requested.RecurringMode,
                            DateAdded = DateTime.UtcNow,
                            PurchaseDate = DateTime.UtcNow,
                            ExpireDate = requested.ExpireDate
                        });
                        added.Subscriptions.Add(ToDto(entity));
                    }
                    _ouow.Commit();
                }
            }

            added.TotalRecords = added.Subscriptions.Count;
            added.IsSuccess = added.TotalRecords > 0;
            added.Message = added.IsSuccess ? Messages.AddedSuccessfully : Messages.Office365SubscriptionNotAdded;
            return added;
        }

        public StatusDto UpdateO365Subscription(SubscriptionDto subDto, O365OrganizationDto orgInfo)
        {
            using (var _ouow = new UnitOfWorkScope())
            {
                var _subscription = _ouow.Repository<O365Subscription>().FirstOrDefault(sub => sub.O365SubscriptionId == subDto.O365SubscriptionId && !sub.IsDeleted);
                if (_subscription == null)
                    return new StatusDto { IsSuccess = false, Message = Messages.Office365SubscriptionNotFound };

                var _o365SubDtoList = new Office365SubscriptionUpdatePDto
                {
                    OrgId = orgInfo.OrganizationId,
                    TenantDomainName = orgInfo.DefaultDomain,
                    UserId = UserId,
                    SubscriptionMSOLId = _subscription.SubscriptionMSOLId,
                    Quantity = subDto.Quantity
                };
                var _response = Office365Of(orgInfo).UpdateOrganizationSubscription(_o365SubDtoList);

                // The local licence count changes only when the provider confirms the new quantity.
                if (_response == null)
                    return new StatusDto { IsSuccess = false, Message = Messages.Failure };

                _subscription.Quantity = _response.Quantity;
                _ouow.Repository<O365Subscription>().Update(_subscription);
                _ouow.Commit();
                return new StatusDto { IsSuccess = true, Message = Messages.UpdatedSuccessfully };
            }
        }

        public SubscriptionDto GetO365SubscriptionDetails(int subscriptionId)
        {
            var _subDetails = DataGateway.Get<O365Subscription>(sub => sub.O365SubscriptionId == subscriptionId);

            return Mapper.Map<SubscriptionDto>(_subDetails);
        }

        public StatusDto UpdateO365SubscriptionActivationStatus(SubscriptionStatusDto subStatusDto, O365OrganizationDto orgInfo)
        {
            // The entity is loaded and changed inside this scope, but changes are saved only after
            // the provider confirms. If the provider call fails, the local status is left as it
            // was.
            using (var _ouow = new UnitOfWorkScope())
            {
                // Deleted subscriptions count as not found.
                var _subscription = _ouow.Repository<O365Subscription>().FirstOrDefault(sub => sub.O365SubscriptionId == subStatusDto.O365SubscriptionId && !sub.IsDeleted);
                if (_subscription == null)
                    return new StatusDto { IsSuccess = false, Message = Messages.Office365SubscriptionNotFound };

                var _o365SubDtoList = new Office365SubscriptionStatusPDto
                {
                    OrgId = orgInfo.OrganizationId,
                    TenantDomainName = orgInfo.DefaultDomain,
                    UserId = UserId,
                    SubscriptionMSOLId = _subscription.SubscriptionMSOLId,
                    IsActive = subStatusDto.Activate
                };
                var _response = Office365Of(orgInfo).UpdateOrganizationSubscriptionStatus(_o365SubDtoList);
                if (_response == null)
                    return new StatusDto { IsSuccess = false, Message = Messages.Failure };

                _subscription.IsActive = _response.IsActive;
                _ouow.Repository<O365Subscription>().Update(_subscription);
                _ouow.Commit();
                return new StatusDto { IsSuccess = true, Message = _subscription.IsActive ? Messages.Office365SubscriptionResumed : Messages.Office365SubscriptionSuspended };
            }
        }

        public StatusDto UpdateCustomerSubscriptionsDb(int organizationId)
        {
            using (var _ouow = new UnitOfWorkScope())
            {
                // Only one subscription is taken for the organisation: the first not deleted.
                var _subscription = _ouow.Repository<O365Subscription>().FirstOrDefault(sub => sub.OrganizationId == organizationId && !sub.IsDeleted);
                if (_subscription == null)
                    return new StatusDto { IsSuccess = false, Message = Messages.Office365SubscriptionNotFound };

                // No provider endpoint is called here. Only the local status changes.
                _subscription.IsActive = false;
                _ouow.Repository<O365Subscription>().Update(_subscription);
                _ouow.Commit();
            }

            return new StatusDto { IsSuccess = true, Message = Messages.Office365SubscriptionSuspended };
        }

        private static SubscriptionDto ToDto(O365Subscription sub)
        {
            return new SubscriptionDto
            {
                O365SubscriptionId = sub.O365SubscriptionId,
                ResourceId = sub.ResourceId,
                Quantity = sub.Quantity,
                ConsumedQuantity = sub.ConsumedQuantity,
                SubscriptionMSOLId = sub.SubscriptionMSOLId,
                ResourceName = sub.ResourceName,
                OrganizationId = sub.OrganizationId,
                IsActive = sub.IsActive,
                OwnerId = sub.OwnerId,
                DateAdded = sub.DateAdded,
                IsUsageBased = sub.IsUsageBased,
                SystemName = sub.SystemName,
                RecurringMode = sub.RecurringMode,
                PurchaseDate = sub.PurchaseDate,
                ExpireDate = sub.ExpireDate
            };
        }

        /// <summary>
        /// The Office 365 endpoint of the server that holds the organization's role.
        /// </summary>
        private IOffice365Endpoint Office365Of(O365OrganizationDto orgInfo)
        {
            var servers = ResolveType<IServersTransaction>();
            var role = servers.GetServerRoleDetails(orgInfo.ServerRoleId) ?? throw new InvalidOperationException(Messages.Office365RoleNotFound);
            return Endpoints.GetOffice365Endpoint(servers.GetServerDetails(role.ServerId));
        }

        #endregion
    }
}
#pragma warning restore CS0108 // 'O365SubscriptionTransaction.DataGateway' hides inherited member 'Office365Transaction.DataGateway'. Use the new keyword if hiding was intended.
