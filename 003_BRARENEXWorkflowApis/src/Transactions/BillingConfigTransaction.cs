using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;

using BRARENEX.DAL.Repository.Contracts;
using BRARENEX.Common.Logging;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.BillingConfig;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Providers.Security.Identity;
using BRARENEX.Provisioning.Endpoints.Identity;
using BRARENEX.Common.Model;
using System.Net.Http.Headers;
using System.Net.Http;
using Newtonsoft.Json;

using BRARENEX.Common.Hooks.Interfaces;
using Newtonsoft.Json.Converters;
using BRARENEX.Workflow.Amazon.Models;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class BillingConfigTransaction : TransactionBase, IBillingConfigTransaction, ITaxRuleTransaction, ICurrencyTransaction, IRecurringDurationsTransaction, IItemRecurringDurationsTransaction
    {
        public BillingConfigTransaction(ApplicationUserManager appUserManager, ApplicationIdentityManager appIdentityManager, IUnitOfWork unitOfWork, ILogProvider logProvider, AutoMapper.IMapper mapper, ICachingHelper cachingHelper, IConfigHookService configHookService)
            : base(appIdentityManager, appUserManager, unitOfWork, logProvider, mapper, cachingHelper, configHookService)
        {
        }

        public BillingConfigDto AddOrUpdateBillingConfig(BillingConfigDto billingConfig)
        {
            BillingConfig result = _unitOfWork.Repository<BillingConfig>().Query().Filter(a => a.IsActive && a.OwnerId == billingConfig.OwnerId).Get().FirstOrDefault();

            return null;
        }

        /// <summary>
        /// The procedure returns the billing config along with currency and gateway options; only
        /// the billing config is returned.
        /// </summary>
        public BillingConfigDto GetBillingConfig(int ownerId)
        {
            var p = new { iOwnerId = ownerId };
            var result2 = ObjectFactory.DynamicReader(_unitOfWork.Context.ContextManager.ExecuteDynamicList(ObjectFactory.DatabaseProcedureNames.usp_FillBillingConfigForEdit, p));
            // Each map is set up right before use because the rows arrive as untyped dictionaries.
            Mapper.CreateMap<Dictionary<string, object>, BillingConfigDto>();
            var billingConfig = Mapper.Map<BillingConfigDto>(result2.BillingConfig);
            Mapper.CreateMap<Dictionary<string, object>, CurrencyDto>();
            var billingCurrencyOptions = Mapper.Map<List<CurrencyDto>>(result2.BillingCurrencyOptions);
            Mapper.CreateMap<Dictionary<string, object>, GatewayDto>();
            var gatewayOptions = Mapper.Map<List<GatewayDto>>(result2.GatewayOptions);
            return billingConfig;
        }

        /// <summary>
        /// Reads the active config of owner 1 whatever userId is given; returns null when there is
        /// none.
        /// </summary>
        public UserBillingConfigDto GetUserBillingConfig(int userId)
        {
            BillingConfig result = _unitOfWork.Repository<BillingConfig>().Query().Filter(a => a.OwnerId == 1 && a.IsActive).Get().FirstOrDefault();

            if (result != null)
            {
                return new UserBillingConfigDto
                {
                    BillingEnable = result.BillingEnable,
                    Enforce3dSecure = result.Enforce3dSecure ?? false,
                    CurrencyConfigId = result.CurrencyConfigId
                };
            }
            return null;
        }

        /// <summary>
        /// Reads the active billing-state durations of owner 1; userId does not affect the query.
        /// </summary>
        public UserBillingConfigDto GetUserBillingStateDurations(int userId)
        {
            BRARENEX.DAL.Core.UserBillingState result = _unitOfWork.Repository<UserBillingState>().Query().Filter(a => a.OwnerId == 1 && a.IsActive).Get().FirstOrDefault();

            if (result != null)
            {
                return new UserBillingConfigDto
                {
                    SuspendingDuration = result.SuspendingDuration,
                    NextAttemptDuration = result.NextAttemptDuration,
                    DisablingDuration = result.DisablingDuration
                };
            }
            return null;
        }

        public UserBillingCreditDto UpdateUserBillingConfig(UserBillingCreditDto userBillingConfig)
        {
            CreditExpairyConfig result = _unitOfWork.Repository<CreditExpairyConfig>().Query().Filter(a => a.OwnerId == 1 && a.IsActive).Get().FirstOrDefault();
            return null;
        }


        /// <summary>
        /// Returns null when no active credit-expiry config exists, and the procedure is then not
        /// called.
        /// </summary>
        public PurchaseLimitDto GetUserPurchaseLimit(int userId)
        {
            var creditExpairyConfig = _unitOfWork.Repository<CreditExpairyConfig>().Query().Filter(a => a.IsActive)
                .Get().FirstOrDefault();

            if (creditExpairyConfig == null)
            {
                return null;
            }

            var utilizationList = ObjectFactory.DynamicReader(_unitOfWork.Context.ContextManager.ExecuteDynamicList(
               ObjectFactory.DatabaseProcedureNames.usp_CreditUtilizationForTheUser,
               new
               {
                   iOwnerId = CurrentUserDet.OwnerId,
                   iUserId = userId
               }));

            return null;
        }

        /// <summary>
        /// Only the first result set is read and mapped; if the procedure returns no sets, First()
        /// throws before the null check runs.
        /// </summary>
        public BillingSettingsDto GetUserBillingSettings(int userId)
        {
            // The settings come from the current user's owner; the userId argument is not passed
            // to the procedure.
            var result = ObjectFactory.DynamicReader(_unitOfWork.Context.ContextManager.ExecuteDynamicList(ObjectFactory.DatabaseProcedureNames.usp_GetUserBillingSettings, new
            {
                iOwnerId = CurrentUserDet.OwnerId
            })).First();

            if (result != null && result.Count > 0)
            {
                Mapper.CreateMap<Dictionary<string, object>, BillingSettingsDto>();
                return Mapper.Map<BillingSettingsDto>(result);
            }
            return null;

        }

        /// <summary>
        /// The flag and owner go to the stored procedure together with the caller's API user and
        /// token; the first table it returns is mapped back.
        /// </summary>
        public BillingConfigDto SetBillingStatus(bool enabled, int ownerId)
        {
            //Execute Admin Procedure
            var iApiUserId = CurrentUserDet.ApiUserId;
            string strApiAccessToken = CurrentUserDet.Token.AccessToken;
            var result_set = ObjectFactory.DynamicReader(_unitOfWork.Context.ContextManager.ExecuteDynamicList(ObjectFactory.DatabaseProcedureNames.usp_SetBillingStatus, new
            {
                iApiUserId = iApiUserId,
                btFlag = enabled,
                iOwnerId = ownerId,
                sApiAccessToken = strApiAccessToken

            }));
            // A result with no sets counts as a failure and throws, so the caller never gets a
            // null config.
            if (result_set != null && result_set.Count > 0)
            {
                Mapper.CreateMap<Dictionary<string, object>, BillingConfigDto>();
                return Mapper.Map<BillingConfigDto>(result_set.Findwhere("TableNumber", 0).tables(0));
            }

            else
            {
                throw new Exception("Failure while submitting the details.");
            }

        }

        public BillingConfigDto SetGatewaysStatus(bool enabled, int ownerId)
        {
            //Execute Admin Procedure
            var iApiUserId = CurrentUserDet.ApiUserId;
            string strApiAccessToken = CurrentUserDet.Token.AccessToken;
            var result_set = ObjectFactory.DynamicReader(_unitOfWork.Context.ContextManager.ExecuteDynamicList(ObjectFactory.DatabaseProcedureNames.usp_SetGatewaysStatus, new
            {
                iApiUserId = iApiUserId,
                btFlag = enabled,
                iOwnerId = ownerId,
                sApiAccessToken = strApiAccessToken

            }));
            // Unlike the billing switch, this also throws when table 0 exists but has no rows.
            if (result_set != null && result_set.Count > 0 && result_set.Findwhere("TableNumber", 0).Count > 0)
            {
                Mapper.CreateMap<Dictionary<string, object>, BillingConfigDto>();
                return Mapper.Map<BillingConfigDto>(result_set.Findwhere("TableNumber", 0).tables(0));
            }

            else
            {
                throw new Exception("Failure while submitting the details.");
            }

        }


        public BillingConfigDto SetTaxStatus(bool enabled, int ownerId)
        {
            //Execute Admin Procedure
            var iApiUserId = CurrentUserDet.ApiUserId;
            string strApiAccessToken = CurrentUserDet.Token.AccessToken;
            var result_set = ObjectFactory.DynamicReader(_unitOfWork.Context.ContextManager.ExecuteDynamicList(ObjectFactory.DatabaseProcedureNames.usp_SetTaxStatus, new
            {
                iApiUserId = iApiUserId,
                btFlag = enabled,
                iOwnerId = ownerId,
                sApiAccessToken = strApiAccessToken
            }));
            if (result_set != null && result_set.Count > 0 && result_set.Findwhere("TableNumber", 0).Count > 0)
            {
                Mapper.CreateMap<Dictionary<string, object>, BillingConfigDto>();
                return Mapper.Map<BillingConfigDto>(result_set.Findwhere("TableNumber", 0).tables(0));
            }

            else
            {
                throw new Exception("Failure while submitting the details.");
            }

        }

        public CurrencyConfigDto UpdateCurrencyConfig(CurrencyConfigDto currencyConfig)
        {

            // Only the active config for the owner is edited; if none exists, a new one is created
            // for that owner.
            CurrencyConfig _CurrencyConfig = _unitOfWork.Repository<CurrencyConfig>().Query().Filter(a => a.OwnerId == currencyConfig.OwnerId && a.IsActive).Get().FirstOrDefault();
            if (_CurrencyConfig == null)
            {
                _CurrencyConfig = new CurrencyConfig();
                _CurrencyConfig.OwnerId = currencyConfig.OwnerId;

            }

            // Each save records the current caller's API user and access token, replacing whatever
            // the stored config held.
            _CurrencyConfig.ApiAccessToken = CurrentUserDet.Token.AccessToken;
            _CurrencyConfig.ApiUserId = CurrentUserDet.ApiUserId;
            _CurrencyConfig.BillingCurrencyId = currencyConfig.BillingCurrencyId;
            _CurrencyConfig.CurrencyConversionFactor = currencyConfig.CurrencyConversionFactor;
            _CurrencyConfig.ExchangePurchaseFrom = currencyConfig.ExchangePurchaseFrom;
            _CurrencyConfig.ExchangePurchaseTo = currencyConfig.ExchangePurchaseTo;
            _CurrencyConfig.CurrencyConversionApiId = currencyConfig.CurrencyConversionApiId;

            // A zero Id means the record was not loaded, so the config is inserted and the hook
            // reports "add"; otherwise it is updated and reports "update".
            if (_CurrencyConfig.Id == 0)
            {
                // The hook is registered before the repository call and only runs after a
                // successful commit, so listeners never hear of a change that was rolled back.
                base.RegisterPostCommitSuccessHook((billingConfig1, unitOfWork) =>
                {
                    // The closure captures the entity itself, so the hook sees the values assigned
                    // above, and after an insert it sees the Id given on commit.
                    _configHookService.TriggerEvent(_CurrencyConfig, "add");
                });
                _unitOfWork.Repository<CurrencyConfig>().Insert(_CurrencyConfig);
            }
            else
            {
                base.RegisterPostCommitSuccessHook((billingConfig1, unitOfWork) =>
                {
                    _configHookService.TriggerEvent(_CurrencyConfig, "update");
                });
                _unitOfWork.Repository<CurrencyConfig>().Update(_CurrencyConfig);
            }
            // A rate update is queued only after the config is saved; if the save fails, no job
            // starts and the method throws below.
            if (ExecuteUnitOfWork())
            {
                // Only converter type 1 starts the background currency update; any other type just
                // saves the settings.
                if (currencyConfig.CurrencyConverter.CurrencyConverterTypeId == 1)
                {
                    // Failures while queuing the job are swallowed, so the saved config is still
                    // returned even when the rate update never starts.
                    try
                    {
                        // This writes the same value the condition above has just checked, so it
                        // leaves the converter unchanged.
                        currencyConfig.CurrencyConverter.CurrencyConverterTypeId = 1;
                        Amazon.Models.EventItem objEventItem = new Amazon.Models.EventItem();
                        objEventItem.Action = Amazon.Models.SWFActionTypes.ExecuteJob.ToString();
                        Amazon.Models.SWFJob job = new Amazon.Models.SWFJob();
                        // The job carries the caller's converter settings as input and runs as an
                        // ExecuteJob workflow event.
                        job.JobTypeId = (int)Amazon.Models.SWFJobTypes.CurrencyUpdate;
                        job.Input = currencyConfig.CurrencyConverter;
                        objEventItem.AdditionalData = new Amazon.Models.IncomingWebhookData() { Data = job };
                        // The event type is looked up from the action name, so it must match a
                        // workflow registered under that name.
                        objEventItem.EventType = (int)_workflowQueueService.ReturnWorkflowTypeForName(objEventItem.Action);
                        // The execution context is built from the current user's message context,
                        // so the background job runs with the caller's trace.
                        _workflowExecutionService.Execute(objEventItem, new Amazon.Models.ExecutionContext().FromMessageContext(CurrentUserDet.UserTrace.MessageContext));
                    }
                    catch { }

                }
                // After an insert, the caller gets back the new Id given on commit.
                currencyConfig.Id = _CurrencyConfig.Id;
                return currencyConfig;
            }


            throw new Exception("Failure while submitting the details.");
        }

        /// <summary>
        /// Returns whatever the mapper makes of a missing config when the owner has no active one.
        /// </summary>
        public CurrencyConfigDto GetCurrencyConfig(int ownerId)
        {
            CurrencyConfig _CurrencyConfig = _unitOfWork.Repository<CurrencyConfig>().Query()
            
            .Filter(a => a.OwnerId == ownerId && a.IsActive).Get().FirstOrDefault();


            var retVal = Mapper.Map<CurrencyConfigDto>(_CurrencyConfig);
            return retVal;

        }

        #region "Tax Rule"

        public TaxRuleDto AddTaxRule(TaxRuleDto taxRule)
        {
            return null;
        }

        public StatusDto UpdateTaxRule(TaxRuleDto taxRule)
        {
            return null;
        }

        /// <summary>
        /// Only active rules are found. The item name is filled in when the linked item exists and
        /// left unset otherwise.
        /// </summary>
        public TaxRuleDto GetTaxRuleDetails(int taxRuleId)
        {
            TaxRule taxRule = _unitOfWork.Repository<TaxRule>().Query().Filter(a => a.Id == taxRuleId && a.IsActive).Get().FirstOrDefault();
            BRARENEX.DAL.Core.Item result1 = null;
            if (taxRule != null)
            {
                TaxRuleDto taxRuleDto = Mapper.Map<TaxRuleDto>(taxRule);
                result1 = _unitOfWork.Repository<BRARENEX.DAL.Core.Item>().Query().Filter(a => a.Id == taxRule.ItemId).Get().FirstOrDefault();
                if (result1 != null)
                {
                    taxRuleDto.ItemName = result1.Name;
                }
                return taxRuleDto;
            }

            return null;
        }


        public TaxRulesDto GetAllTaxRules(TaxRuleDto creteria)
        {
            return null;
        }

        public StatusDto DeleteTaxRule(int taxRuleId, int apiUserId)
        {
            return null;
        }

        #endregion

        #region "Currency"

        public CurrencyDto GetCurrencyDetails(int nCurrencyId)
        {
            BRARENEX.DAL.Core.Currency currency = _unitOfWork.Repository<BRARENEX.DAL.Core.Currency>().Query().Filter(a => a.Id == nCurrencyId && a.IsActive).Get().FirstOrDefault();
            if (currency != null)
            {
                return Mapper.Map<CurrencyDto>(currency);
            }
            return null;
        }

        /// <summary>
        /// When active is not given, only active currencies are listed; a null search object lists
        /// all of them, active or not.
        /// </summary>
        public CurrenciesDto GetCurrencies(CurrencySearchDto currency)
        {
            QueryFluent<BRARENEX.DAL.Core.Currency> qryFluent = _unitOfWork.Repository<BRARENEX.DAL.Core.Currency>().Query();
            if (currency != null)
            {
                if (currency.Active.HasValue)
                {
                    qryFluent = qryFluent.Filter(a => a.IsActive == currency.Active);
                }
                else
                {
                    qryFluent = qryFluent.Filter(a => a.IsActive);
                }
            }
            return new CurrenciesDto
            {
                Currencies = qryFluent.Get().Select(i => new CurrencyDto
                {
                    Id = i.Id,
                    IsActive = i.IsActive,
                    IsBaseCurrency = i.IsBaseCurrency,
                    Title = i.Title,
                    DecimalPrecision = i.DecimalPrecision,
                    ISOCode = i.ISOCode,
                    Name = i.Name,
                    Symbol = i.Symbol,
                    SymbolFirst = i.SymbolFirst,
                    SupportedPaymentType = i.SupportedPaymentType,
                    XmlIsoCode = i.XmlIsoCode,
                    Status = Mapper.Map<StatusDto>(new
                    {
                        ReturnStatus = i.ApiUserId > 0 ? 1 : 0,
                        ReturnMessage = i.ApiUserId > 0 ? "" : "Failure while getting currency details. Please try again later."
                    })
                }).ToList()
            };
        }

        public StatusDto UpdateCurrency(CurrencyDto currency)
        {
            return null;
        }

        #endregion

        #region "Recurring Durations"

        /// <summary>
        /// recurringType must be exactly "item" or "rule" (case-sensitive); any other value throws.
        /// </summary>
        public RecurringDurationsDto GetRecurringDurationList(int ownerId, string recurringType)
        {
            if (recurringType == "item")
            {
                var result = ObjectFactory.DynamicReader(_unitOfWork.Context.ContextManager.ExecuteDynamicList(ObjectFactory.DatabaseProcedureNames.usp_ItemRecurringDurationDropDown, new
                {
                    iOwnerId = ownerId
                }));

                // An empty result throws instead of returning an empty list.
                if (result != null && result.Count > 0)
                {
                    Mapper.CreateMap<Dictionary<string, object>, RecurringDurationsDto>();
                    return Mapper.Map<RecurringDurationsDto>(result);
                }

                else
                {
                    throw new Exception("Failure while submitting the details.");
                }
            }
            else if (recurringType == "rule")
            {
                var result = ObjectFactory.DynamicReader(_unitOfWork.Context.ContextManager.ExecuteDynamicList(ObjectFactory.DatabaseProcedureNames.usp_RecurringDurationDropDown, new
                {
                    iOwnerId = ownerId
                }));

                if (result != null && result.Count > 0)
                {
                    Mapper.CreateMap<Dictionary<string, object>, RecurringDurationsDto>();
                    return Mapper.Map<RecurringDurationsDto>(result);
                }

                else
                {
                    throw new Exception("Failure while submitting the details.");
                }
            }

            throw new Exception("Incorrect recurring duration list selected.");
        }

        public RecurringDurationDto AddRecurring(RecurringDurationDto recurringDuration)
        {
            return null;
        }

        public StatusDto UpdateRecurring(RecurringDurationDto recurringDuration)
        {
            return null;
        }

        public RecurringDurationDto GetRecurringDurationDetails(int recurringDurationId)
        {
            RecurringDuration recurringDuration = _unitOfWork.Repository<RecurringDuration>().Query().Filter(a => a.Id == recurringDurationId && a.IsActive).Get().FirstOrDefault();
            if (recurringDuration != null)
            {
                return Mapper.Map<RecurringDurationDto>(recurringDuration);
            }
            return null;
        }

        public StatusDto DeleteRecurring(int recurringDurationId, int apiUserId)
        {
            return null;
        }

        public ItemBillingDetailsDto GetItemRecurringDurations(int sourceItemId, string itemType, int ownerId)
        {
            return null;
        }
    #endregion

    }
}
