/*
 * Service methods for Office 365 subscriptions that pair a local record store (DataGateway) with a
 * provider endpoint (Endpoints). Most writes follow one path: map the incoming DTO with Mapper
 * into a provider DTO, stamp it with the organisation's id, default domain and the current UserId,
 * then call the provider with the organisation's MSOL user name and password. Local records change
 * only after the provider reports data. Reads go straight to DataGateway and map entities back to
 * DTOs. UpdateCustomerSubscriptionsDb differs: it opens its own UnitOfWorkScope and calls no
 * provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using AutoMapper;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Provisioning.Constants;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Organization;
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
            // The criteria and pager from the search DTO pass through unchanged, together with the
            // two relation names OrganizationToO365Subscriptions and User.
            var _o365SubscriptionsEntities = DataGateway.GetRecords<O365Subscription>(o365Subscription.Criteria, o365Subscription.Pager, new[] { "OrganizationToO365Subscriptions", "User" });
            var _o365SubList = Mapper.Map<SubscriptionListDto>(_o365SubscriptionsEntities);

            return _o365SubList;
        }

        public SubscriptionListDto AddNewO365Subscription(SubscriptionListDto subListDto, O365OrganizationDto orgInfo)
        {
            // The whole list becomes one batch DTO, so every subscription goes to the provider in
            // a single call.
            var _o365SubListDtoList = Mapper.Map<Office365SubscriptionPListDto>(subListDto);
            _o365SubListDtoList.OrgId = orgInfo.OrganizationId;
            _o365SubListDtoList.TenantDomainName = orgInfo.DefaultDomain;
            _o365SubListDtoList.UserId = UserId;
            Office365BaseDto<Office365SubscriptionPListDto> listOfSubs = Endpoints.O365Subscription.CreateBatchSubscriptionInO365(_o365SubListDtoList, orgInfo.MsolUserName, null, orgInfo.MsolPassword);

            // Subscriptions are added only when the provider returns a non-empty Value. A null
            // response, null Data or empty list leaves the store untouched.
            if(listOfSubs != null && listOfSubs.Data != null && listOfSubs.Data.Value.Any()) {
                var osubscriptionEntities = Mapper.Map<O365Subscription[]>(listOfSubs.Data.Value);
                DataGateway.AddRecords<O365Subscription>(osubscriptionEntities);
            }

            // The method returns null whatever the provider answered.
            return null;
        }

        public StatusDto UpdateO365Subscription(SubscriptionDto subDto, O365OrganizationDto orgInfo)
        {
            StatusDto _statusDto = new StatusDto();
            var _o365SubDtoList = Mapper.Map<Office365SubscriptionPDto>(subDto);
            _o365SubDtoList.OrgId = orgInfo.OrganizationId;
            _o365SubDtoList.TenantDomainName = orgInfo.DefaultDomain;
            _o365SubDtoList.UserId = UserId;

            // The provider is addressed by subDto.SubscriptionMSOLId. The local update below
            // matches on the mapped DTO's SubscriptionMSOLId instead.
            Office365BaseDto<bool> _response = Endpoints.O365Subscription.UpdateSubscriptionInO365(subDto.SubscriptionMSOLId, _o365SubDtoList, orgInfo.MsolUserName, null, orgInfo.MsolPassword);

            if (_response.Data)
            {
                using (var _ouow = DataGateway.BeginUnitOfWorkScope())
                {
                    // Only Quantity is changed, for the subscription whose SubscriptionMSOLId
                    // matches.
                    DataGateway.Update<O365Subscription>(new { Quantity = _o365SubDtoList.Quantity }, new { SubscriptionMSOLId = _o365SubDtoList.SubscriptionMSOLId });
                }
            }

            // Success depends only on Result equalling SuccessResult, not on Data. A response with
            // Data true but another Result still reports failure.
            _statusDto.IsSuccess = _response.Result == CommonConstants.SuccessResult ? true : false ;
            _statusDto.Result = _response.Result;

            return _statusDto;
        }

        public SubscriptionDto GetO365SubscriptionDetails(int subscriptionId)
        {
            var _subDetails = DataGateway.Get<O365Subscription>(sub => sub.O365SubscriptionId == subscriptionId);

            return Mapper.Map<SubscriptionDto>(_subDetails);
        }

        public StatusDto UpdateO365SubscriptionActivationStatus(SubscriptionStatusDto subStatusDto, O365OrganizationDto orgInfo)
        {
            StatusDto _statusDto = new StatusDto();
            Office365BaseDto<bool> _response = null;
            using (var _ouow = DataGateway.BeginUnitOfWorkScope())
            {
                // The lookup skips deleted subscriptions and also loads their
                // OrganizationToO365Subscriptions.
                var _subscription = DataGateway.Get<O365Subscription>(sub => sub.O365SubscriptionId == subStatusDto.O365SubscriptionId && !sub.IsDeleted, false, sub => sub.OrganizationToO365Subscriptions);
                if (_subscription != null)
                {
                    // These entity changes are made before the provider call. They are saved only
                    // if the provider answers with Data true.
                    _subscription.CardStatus = subStatusDto.CardStatus;
                    // a suspended subscription is no longer active (its list offers Resume); a resumed one is again
                    _subscription.IsActive = subStatusDto.Activate;
                    _subscription.B2BSubscriptionStatus = subStatusDto.B2BSubscriptionStatus;
                    _subscription.B2BSubscriptionStatusDecsription = subStatusDto.B2BSubscriptionStatusDecsription;

                    var _o365SubDtoList = Mapper.Map<Office365SubscriptionStatusPDto>(subStatusDto);
                    _o365SubDtoList.OrgId = orgInfo.OrganizationId;
                    _o365SubDtoList.TenantDomainName = orgInfo.DefaultDomain;
                    _o365SubDtoList.UserId = UserId;

                    // The provider takes the subscription's MSOL id as a string, so the stored
                    // value is converted.
                    _response = Endpoints.O365Subscription.UpdateSubscriptionActivationStatusInO365(_subscription.SubscriptionMSOLId.ToString(), _o365SubDtoList, orgInfo.MsolUserName, null, orgInfo.MsolPassword);

                    if (_response.Data)
                        _ouow.SaveChanges();
                }
                else
                {
                    // A missing or deleted subscription returns a generic error before any
                    // provider call is made.
                    return new StatusDto()
                    {
                        IsSuccess = false,
                        Result = CommonConstants.SomethingWentWrongErrMsg,
                    };
                }
            }

            _statusDto.IsSuccess = _response.Result == CommonConstants.SuccessResult ? true : false;
            // When the provider gives no Result, a suspend message takes its place. For example,
            // CardStatus equal to SystemSuspend with a null Result yields SubSystemSuspend and
            // IsSuccess false. Any other status yields SubCustomerSuspend.
            _statusDto.Result = _response.Result != null ? _response.Result : subStatusDto.CardStatus == (int)Office365SubscriptionStatus.SystemSuspend ? CommonConstants.SubSystemSuspend : CommonConstants.SubCustomerSuspend;

            return _statusDto;
        }

        public StatusDto UpdateCustomerSubscriptionsDb(int organizationId)
        {
            // This method works through its own UnitOfWorkScope and repositories rather than
            // DataGateway.
            using (var _ouow = new UnitOfWorkScope())
            {
                // Only one subscription is taken for the organisation: the first not deleted.
                var _subscription = _ouow.Repository<O365Subscription>().FirstOrDefault(sub => sub.OrganizationId == organizationId && !sub.IsDeleted);
                if (_subscription == null)
                    return new StatusDto { IsSuccess = false, Message = Messages.Office365SubscriptionNotFound };

                // No provider endpoint is called here. Only the local status changes.
                _subscription.IsActive = false;
                _ouow.Repository<O365Subscription>().Update(_subscription);
                // Commit persists the IsActive change. Returning early above skips it, so nothing
                // is written when no subscription is found.
                _ouow.Commit();
            }

            return new StatusDto { IsSuccess = true, Message = Messages.Office365SubscriptionSuspended };
        }

        #endregion
    }
}
#pragma warning restore CS0108 // 'O365SubscriptionTransaction.DataGateway' hides inherited member 'Office365Transaction.DataGateway'. Use the new keyword if hiding was intended.
