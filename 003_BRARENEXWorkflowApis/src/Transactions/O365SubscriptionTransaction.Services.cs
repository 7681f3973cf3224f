using System;
using System.Linq;
using System.Net;
using AutoMapper;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Provisioning.Constants;
using BRARENEX.Common.Provisioning.Constants.Endpoints;
using BRARENEX.Common.Provisioning.Core;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Models.Shared;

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
            var _o365SubListDtoList = Mapper.Map<Office365SubscriptionPListDto>(subListDto);
            _o365SubListDtoList.OrgId = orgInfo.Id;
            _o365SubListDtoList.TenantDomainName = orgInfo.O365InitialDomainName;
            _o365SubListDtoList.UserId = Identity.UserInfo.Id;
            Office365BaseDto<Office365SubscriptionPListDto> listOfSubs = Endpoints.O365Subscription.CreateBatchSubscriptionInO365(_o365SubListDtoList, orgInfo.MsolUserName, null, orgInfo.MsolPassword);

            // Records are stored only when the provider returns at least one subscription, so an
            // empty or missing response writes nothing locally.
            if(listOfSubs != null && listOfSubs.Data != null && listOfSubs.Data.Value.Any()) {
                var osubscriptionEntities = Mapper.Map<O365Subscription[]>(listOfSubs.Data.Value);
                DataGateway.AddRecords<O365Subscription>(osubscriptionEntities);
            }

            return null;
        }

        public StatusDto UpdateO365Subscription(SubscriptionDto subDto, O365OrganizationDto orgInfo)
        {
            StatusDto _statusDto = new StatusDto();
            var _o365SubDtoList = Mapper.Map<Office365SubscriptionPDto>(subDto);
            _o365SubDtoList.OrgId = orgInfo.Id;
            _o365SubDtoList.TenantDomainName = orgInfo.O365InitialDomainName;
            _o365SubDtoList.UserId = Identity.UserInfo.Id;

            Office365BaseDto<bool> _response = Endpoints.O365Subscription.UpdateSubscriptionInO365(subDto.SubscriptionId, _o365SubDtoList, orgInfo.MsolUserName, null, orgInfo.MsolPassword);

            // The local licence count changes only when the provider reports Data as true. The
            // returned status is still taken from Result either way.
            if (_response.Data)
            {
                using (var _ouow = DataGateway.BeginUnitOfWorkScope())
                {
                    // Rows are matched by AzureSubscriptionID rather than the local Id, so every
                    // local row with that provider id gets the new quantity.
                    DataGateway.Update<O365Subscription>(new { LicenseQuantity = _o365SubDtoList.LicenseCount }, new { AzureSubscriptionID = _o365SubDtoList.AzureSubscriptionID });
                }
            }

            // Status is true only when Result equals SuccessResult exactly. Any other text,
            // including null, gives false.
            _statusDto.Status = _response.Result == CommonConstants.SuccessResult ? true : false ;
            _statusDto.Result = _response.Result;

            return _statusDto;
        }

        public SubscriptionDto GetO365SubscriptionDetails(int subscriptionId)
        {
            var _subDetails = DataGateway.Get<O365Subscription>(sub => sub.Id == subscriptionId);

            return Mapper.Map<SubscriptionDto>(_subDetails);
        }

        public StatusDto UpdateO365SubscriptionActivationStatus(SubscriptionStatusDto subStatusDto, O365OrganizationDto orgInfo)
        {
            StatusDto _statusDto = new StatusDto();
            Office365BaseDto<bool> _response = null;
            // The entity is loaded and changed inside this scope, but changes are saved only after
            // the provider confirms. If the provider call fails, the local status is left as it
            // was.
            using (var _ouow = DataGateway.BeginUnitOfWorkScope())
            {
                // Deleted subscriptions count as not found. The organisation links are loaded
                // along with the subscription.
                var _subscription = DataGateway.Get<O365Subscription>(sub => sub.Id == subStatusDto.SubscriptionId && !sub.IsDeleted, false, sub => sub.OrganizationToO365Subscriptions);
                if (_subscription != null)
                {
                    _subscription.CardStatus = subStatusDto.CardStatus;
                    _subscription.B2BSubscriptionStatus = subStatusDto.B2BSubscriptionStatus;
                    _subscription.B2BSubscriptionStatusDecsription = subStatusDto.B2BSubscriptionStatusDecsription;

                    var _o365SubDtoList = Mapper.Map<Office365SubscriptionStatusPDto>(subStatusDto);
                    _o365SubDtoList.OrgId = orgInfo.Id;
                    _o365SubDtoList.TenantDomainName = orgInfo.O365InitialDomainName;
                    _o365SubDtoList.UserId = Identity.UserInfo.Id;

                    // The provider identifies the subscription by its AzureSubscriptionID, not by
                    // the local Id.
                    _response = Endpoints.O365Subscription.UpdateSubscriptionActivationStatusInO365(_subscription.AzureSubscriptionID.ToString(), _o365SubDtoList, orgInfo.MsolUserName, null, orgInfo.MsolPassword);

                    if (_response.Data)
                        _ouow.SaveChanges();
                }
                else
                {
                    // When no subscription matches, a generic error is returned before any
                    // provider call is made.
                    return new StatusDto()
                    {
                        Status = false,
                        Result = CommonConstants.SomethingWentWrongErrMsg,
                    };
                }
            }

            _statusDto.Status = _response.Result == CommonConstants.SuccessResult ? true : false;
            // When the provider gives no Result text, the message falls back on the requested
            // CardStatus. SystemSuspend gives SubSystemSuspend, and any other value gives
            // SubCustomerSuspend.
            _statusDto.Result = _response.Result != null ? _response.Result : subStatusDto.CardStatus == (int)Office365SubscriptionStatus.SystemSuspend ? CommonConstants.SubSystemSuspend : CommonConstants.SubCustomerSuspend;

            return _statusDto;
        }

        public StatusDto UpdateCustomerSubscriptionsDb(int organizationId)
        {
            StatusDto _statusDto = new StatusDto();
        
            using (var _ouow = DataGateway.BeginUnitOfWorkScope())
            {
                // Only one subscription is taken for the organisation. It must not be deleted and
                // must have a non-deleted link back to the same organisation.
                var _subscription = DataGateway.Get<O365Subscription>(sub => sub.OrganizationId == organizationId && !sub.IsDeleted && sub.OrganizationToO365Subscriptions.Any(orgSub => !orgSub.IsDeleted && orgSub.OrganizationId == organizationId));
                if (_subscription != null)
                {
                    // No provider endpoint is called here. Only the local status and the execution
                    // log change.
                    _subscription.CardStatus = ((int)Office365SubscriptionStatus.CustomerSuspend);
                    
                    Office365SubscriptionStatusPDto Office365SubscriptionPListDto = new Office365SubscriptionStatusPDto();
                    Office365SubscriptionPListDto.UserId = Identity.UserInfo.Id;
                    Office365SubscriptionPListDto.CardStatus = ((int)Office365SubscriptionStatus.CustomerSuspend);
                    Office365SubscriptionPListDto.ObjectId = _subscription.Id;
                    
                    // The log entry records the suspension as a successful POST with a fixed
                    // status of 200, so it matches entries written for real provider calls.
                    // CreatedBy falls back to 0 when there is no user id claim.
                    DataGateway.AddRecord<O365SubscriptionToExecutionLog>(new O365SubscriptionToExecutionLog()
                    {
                        HttpStatus = ((int)HttpStatusCode.OK),
                        Request = EndpointUrlConstants.UpdateSubscriptionToSystemSuspendedEndpoint,
                        RequestMethod = "POST",
                        Response = "Successfully Suspended",
                        RequestBody = Serializer.SerializeObject<Office365SubscriptionStatusPDto>(Office365SubscriptionPListDto),
                        TenentDomainName = Identity.CurrentIdentity.Claims.Where(claim => claim.Type == IdentityConstants.O365TenentName).FirstOrDefault().Value,
                        AzureSubscriptionID = _subscription.AzureSubscriptionID,
                        CreatedBy = Identity.CurrentIdentity.Claims.Where(claim => claim.Type == IdentityConstants.UserId).FirstOrDefault() != null ? Convert.ToInt32(Identity.CurrentIdentity.Claims.Where(claim => claim.Type == IdentityConstants.UserId).FirstOrDefault().Value) : 0,
                        RequestTimeStamp = DateTime.UtcNow
                    });
                    // One save commits both the status change and the log entry together.
                    _ouow.SaveChanges();
                }
                else
                {
                    return new StatusDto()
                    {
                        Status = false,
                        Result = CommonConstants.SomethingWentWrongErrMsg,
                    };
                }
            }

            _statusDto.Status = true;
            _statusDto.Result = CommonConstants.SubCustomerSuspend;

            return _statusDto;
        }

        #endregion
    }
}
#pragma warning restore CS0108 // 'O365SubscriptionTransaction.DataGateway' hides inherited member 'Office365Transaction.DataGateway'. Use the new keyword if hiding was intended.
