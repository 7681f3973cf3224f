/*
 * Exposes an owner's billing settings over HTTP: billing config, billing, tax and gateway on/off
 * switches, currency config, tax rules, currencies, recurring durations and per-item recurring
 * durations. Each action hands its work to ExecuteMethod as a delegate and then calls
 * ExecutionResult.PostProcess with a status code; read actions receive the delegate's return value
 * through ExecuteMethod's out parameter and pass it to PostProcess as the body. Most actions scope
 * their work with GetUserOwnerId() rather than with anything in the request body, and stamp writes
 * with ConditionalApiUserId. The injected transaction services hold all data access, so the
 * controller only binds, stamps and forwards.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.BillingConfig;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("billing")]
    [ValidateRights]
    public class BillingConfigController : BaseController
    {
        #region fields(s)

        /// <summary>
        /// Readonly transaction services assigned only in the constructor; every data read or write
        /// in the actions below goes through one of these.
        /// </summary>
        private readonly IUserPermissionsTransaction _userPermissionsTransaction;
        private readonly IUserTransaction _userTransaction;
        private readonly ITaxRuleTransaction _taxRuleTransaction;
        private readonly IBillingConfigTransaction _billingConfigTransaction;
        private readonly ICurrencyTransaction _currencyTransaction;
        private readonly IRecurringDurationsTransaction _recurringDurationsTransaction;
        private readonly IItemRecurringDurationsTransaction _itemRecurringDurationsTransaction;
        private readonly IInvoiceTransaction _invoiceTransaction;


        #endregion

        /// <summary>
        /// All transactions are injected; BaseController resolves the owner and API user ids used by every action
        /// from the request's caller.
        /// </summary>
        public BillingConfigController(IBillingConfigTransaction billingConfigTransaction, ITaxRuleTransaction taxRuleTransaction,
            ICurrencyTransaction currencyTransaction, IUserTransaction userTransaction, IUserPermissionsTransaction userPermissionsTransaction,
            IRecurringDurationsTransaction recurringDurationsTransaction, IItemRecurringDurationsTransaction itemRecurringDurationsTransaction,
            IInvoiceTransaction invoiceTransaction)
        {
            this._userTransaction = userTransaction;
            this._userPermissionsTransaction = userPermissionsTransaction;
            this._billingConfigTransaction = billingConfigTransaction;
            this._taxRuleTransaction = taxRuleTransaction;
            this._currencyTransaction = currencyTransaction;
            this._recurringDurationsTransaction = recurringDurationsTransaction;
            this._itemRecurringDurationsTransaction = itemRecurringDurationsTransaction;
            this._invoiceTransaction = invoiceTransaction;
        }

        [Route("billing-config")]
        [ValidateModel]
        [Audit("billingConfig", "AddOrUpdateBillingConfig", "", "")]
        [HttpPost]
        public HttpResponseMessage AddOrUpdateBillingConfig(BillingConfigDto input)
        {
            ExecuteMethod(() =>
            {
                // Overwrites any OwnerId or ApiUserId sent in the body, so the config saved
                // belongs to the caller's owner whatever the client posted.
                input.OwnerId = GetUserOwnerId();
                input.ApiUserId = ConditionalApiUserId;
                _billingConfigTransaction.AddOrUpdateBillingConfig(input);
            });
            // Answers 200 with no body; the saved config is not echoed back.
            return ExecutionResult.PostProcess(HttpStatusCode.OK);
        }

        [Route("billing-config/{billingconfigId:int:min(1)}")]
        [ValidateModel]
        [Audit("billingConfig", "UpdateBillingConfig", "input.BillingConfigId", "")]
        [HttpPut]
        public HttpResponseMessage UpdateBillingConfig(int billingconfigId, BillingConfigDto input)
        {
            ExecuteMethod(() =>
            {
                // The config written is the owner's, whatever the billingconfigId route segment
                // says; the route value only has to be at least 1 to match.
                input.OwnerId = GetUserOwnerId();
                input.ApiUserId = ConditionalApiUserId;
                // Same transaction call as the POST action, so a PUT and a POST with the same body
                // reach AddOrUpdateBillingConfig with the same values.
                _billingConfigTransaction.AddOrUpdateBillingConfig(input);
            });

            return ExecutionResult.PostProcess(HttpStatusCode.OK);
        }

        [Route("billing-config", Name = "GetBillignConfig")]
        [AllowDefaulter]
        [HttpGet]
        public HttpResponseMessage GetBillignConfig(bool ownerBilling=false)
        {
            ExecuteMethod(() =>
            {
                var ownerId = GetUserOwnerId();
                // The config is looked up only by the caller's owner id; the ownerBilling query
                // value does not reach this lookup.
                return _billingConfigTransaction.GetBillingConfig(ownerId);
            }, out object result);
            return ExecutionResult.PostProcess(HttpStatusCode.OK, result);
        }

        [Route("billing-settings/{userId:int:min(1)}")]
        [ValidateModel]

        [Audit("billingConfig", "GetUserBillingSettings", "userId", "")]
        [AllowDefaulter]
        [HttpGet]
        public HttpResponseMessage GetUserBillingSettings(int userId)
        {
            // Reads settings for the route's userId, which must be an integer of at least 1 to
            // match; the value is passed through unchanged.
            ExecuteMethod(() => _billingConfigTransaction.GetUserBillingSettings(userId), out object result);
            return ExecutionResult.PostProcess(HttpStatusCode.OK, result);
        }

        [Route("billing-config/billing-status/{status}")]
        [ValidateModel]

        [Audit("billingConfig", "SetBillingStatus", "", "")]
        [HttpPost]
        public HttpResponseMessage SetBillingStatus(string status)
        {
            ExecuteMethod(() =>
            {
                // Convert.ToBoolean on a string accepts "true" or "false" in any letter case, with
                // surrounding spaces trimmed, so "True" gives true; "1" or "yes" throw
                // FormatException, and that happens inside the delegate before SetBillingStatus is
                // called.
                var enabled = Convert.ToBoolean(status);
                var ownerId = GetUserOwnerId();
                // The switch is applied to the caller's owner, never to an owner named in the
                // request.
                _billingConfigTransaction.SetBillingStatus(enabled, ownerId);
            });
            return ExecutionResult.PostProcess(HttpStatusCode.OK);
        }

        [Route("billing-config/tax-status/{status}")]
        [ValidateModel]

        [Audit("billingConfig", "SetTaxStatus", "", "")]
        [HttpPost]
        public HttpResponseMessage SetTaxStatus(string status)
        {
            ExecuteMethod(() =>
            {
                // Parsed the same way as the billing status, so "FALSE" turns tax off and "0"
                // throws before SetTaxStatus runs.
                var enabled = Convert.ToBoolean(status);
                var ownerId = GetUserOwnerId();
                _billingConfigTransaction.SetTaxStatus(enabled, ownerId);
            });
            return ExecutionResult.PostProcess(HttpStatusCode.OK);
        }


        [Route("billing-config/gateway-status/{status}")]
        [ValidateModel]
        [Audit("billingConfig", "SetGatewaysStatus", "", "")]
        [HttpPost]
        public HttpResponseMessage SetGatewaysStatus(string status)
        {
            ExecuteMethod(() =>
            {
                // Same parsing again; only the transaction method differs between these three
                // status actions.
                var enabled = Convert.ToBoolean(status);
                var ownerId = GetUserOwnerId();
                _billingConfigTransaction.SetGatewaysStatus(enabled, ownerId);
            });
            return ExecutionResult.PostProcess(HttpStatusCode.OK);
        }

        [Route("billing-config/currency-config")]
        [AllowDefaulter]
        [ValidateModel]
        [Audit("billingConfig", "GetCurrencyConfig", "", "")]
        [HttpGet]
        public HttpResponseMessage GetCurrencyConfig()
        {
            ExecuteMethod(() =>
            {
                var ownerId = GetUserOwnerId();
                // Currency config is read for the caller's owner only; the action takes no
                // parameters.
                return _billingConfigTransaction.GetCurrencyConfig(ownerId);
            }, out object result);

            return ExecutionResult.PostProcess(HttpStatusCode.OK, result);
        }

        [Route("billing-config/currency-config")]
        [ValidateModel]
        [Audit("billingConfig", "UpdateCurrencyConfig", "", "")]
        [HttpPost]
        public HttpResponseMessage UpdateCurrencyConfig(CurrencyConfigDto input)
        {
            ExecuteMethod(() =>
            {
                // Owner and user ids come from the caller, as in the billing-config writes, so
                // body values for them are replaced.
                input.OwnerId = GetUserOwnerId();
                input.ApiUserId = ConditionalApiUserId;
                _billingConfigTransaction.UpdateCurrencyConfig(input);
            });
            return ExecutionResult.PostProcess(HttpStatusCode.OK);
        }

        [Route("tax-rules")]

        [ValidateModel]
        [Audit("TaxRules", "AddTaxRule", "", "input.TaxRuleName")]
        [HttpPost]
        public HttpResponseMessage AddTaxRule(TaxRuleDto input)
        {
            // Set from inside the delegate through the closure; it stays 0 unless the assignment
            // on the AddTaxRule result runs.
            int newTaxRuleId = 0;
           
            ExecuteMethod(() =>
            {
                input.OwnerId = GetUserOwnerId();
                input.ApiUserId = ConditionalApiUserId;
                // Only TaxRuleId is read from the object AddTaxRule returns; the rest of the
                // created rule is not sent back.
                newTaxRuleId = _taxRuleTransaction.AddTaxRule(input).TaxRuleId;
            });
         
            // Answers 201 with a one-property body, for example {"TaxRuleId": 42} for a newly
            // created rule 42.
            return ExecutionResult.PostProcess(HttpStatusCode.Created, new {TaxRuleId = newTaxRuleId});
            
        }

        [Route("tax-rules/{taxRuleId:int:min(1)}")]
        [ValidateModel]
        [Audit("TaxRules", "UpdateTaxRule", "TaxRuleId", "")]
        [HttpPut]
        public HttpResponseMessage UpdateTaxRule(int taxRuleId, TaxRuleDto input)
        {
            ExecuteMethod(() =>
            {
                // The route id replaces any TaxRuleId in the body, so PUT tax-rules/7 with
                // TaxRuleId 3 in the body updates rule 7.
                input.TaxRuleId = taxRuleId;
                input.OwnerId = GetUserOwnerId();
                input.ApiUserId = ConditionalApiUserId;
                _taxRuleTransaction.UpdateTaxRule(input);
            });
            return ExecutionResult.PostProcess(HttpStatusCode.OK);
        }


        [Route("tax-rules/{taxRuleId:int:min(1)}", Name = "GetTaxRuleDetails")]
        [HttpGet]
        public HttpResponseMessage GetTaxRuleDetails(int taxRuleId)
        {
            // Reads by id alone; the owner id is not passed.
            ExecuteMethod(() => _taxRuleTransaction.GetTaxRuleDetails(taxRuleId), out object result);
            return ExecutionResult.PostProcess(HttpStatusCode.OK, result);
        }


        [Route("tax-rules")]
        [AllowDefaulter]
        [ValidateModel]
        [HttpGet]
        public HttpResponseMessage GetAllTaxRules(bool ownerTaxRules=false)
        {
            ExecuteMethod(() =>
            {
                // ownerTaxRules defaults to false when the query string omits it; when true, the
                // rules listed are those of the owner that bills the caller rather than the caller's own.
                var ownerId = ownerTaxRules ? _userTransaction.GetUserDetails(GetUserOwnerId()).OwnerId : GetUserOwnerId();
                // The filter object carries nothing but OwnerId. Example: a caller whose owner id
                // is 10, where user 10's details give OwnerId 2, lists owner 2's rules when
                // ownerTaxRules=true and owner 10's rules otherwise.
                return _taxRuleTransaction.GetAllTaxRules(new TaxRuleDto { OwnerId = ownerId });
            }, out object result);

            return ExecutionResult.PostProcess(HttpStatusCode.OK, result);
        }

        [Route("tax-rules/{taxRuleId:int:min(1)}")]
        [Audit("TaxRules", "DeleteTaxRule", "taxRuleId", "")]
        [HttpDelete]
        public HttpResponseMessage DeleteTaxRule(int taxRuleId)
        {
            // Starts true and is cleared only by the catch below, so the status depends solely on
            // whether DeleteTaxRule threw.
            var deleted = true;

            ExecuteMethod(() =>
            {
                // Any exception from the delete is caught here, inside the delegate, and becomes a
                // 400 instead of leaving the delegate; the exception's details are not kept.
                try
                {
                    // Passes ApiUserId, not ConditionalApiUserId as the write actions do.
                    _taxRuleTransaction.DeleteTaxRule(taxRuleId, ApiUserId);
                }
                catch
                {
                    deleted = false;
                }
            });
           
            // 200 on success, 400 on any failure; neither response has a body.
            return ExecutionResult.PostProcess(deleted ? HttpStatusCode.OK : HttpStatusCode.BadRequest);
        }

        [Route("currencies/{currencyId:int:min(1)}", Name = "GetCurrencyDetails")]
        [AllowDefaulter]
        [HttpGet]
        public HttpResponseMessage GetCurrencyDetails(int currencyId)
        {
            // Looked up by currency id alone; the caller's owner id is not passed.
            ExecuteMethod(() => _currencyTransaction.GetCurrencyDetails(currencyId), out object result);
            return ExecutionResult.PostProcess(HttpStatusCode.OK, result);
        }

        [Route("currencies")]
        [AllowDefaulter]
        [HttpGet]
        public HttpResponseMessage GetCurrencies([FromUri] CurrencySearchDto searchDto)
        {
            // searchDto is bound from the query string and is null when no matching parameters
            // are sent; the currencies are the same for every owner.
            ExecuteMethod(() => _currencyTransaction.GetCurrencies(searchDto), out object result);
            return ExecutionResult.PostProcess(HttpStatusCode.OK, result);
        }

        [Route("currencies/{currencyId:int:min(1)}")]
        
        [HttpPut]
        public HttpResponseMessage UpdateCurrency(int currencyId, CurrencyDto currencyDto)
        {
            ExecuteMethod(() =>
            {
                // The route id replaces any CurrencyId in the body. No owner id or user id is
                // stamped on this write, unlike the other writes here.
                currencyDto.CurrencyId = currencyId;
                _currencyTransaction.UpdateCurrency(currencyDto);
            });
            return ExecutionResult.PostProcess(HttpStatusCode.OK);
        }

        [Route("recurring-durations/{recurringType}")]
        [HttpGet]
        public HttpResponseMessage GetRecurringDurationList(string recurringType)
        {
            // The recurringType segment is passed as the raw string from the route, together with
            // the caller's owner id.
            ExecuteMethod(() => _recurringDurationsTransaction.GetRecurringDurationList(GetUserOwnerId(), recurringType), out object result);
            return ExecutionResult.PostProcess(HttpStatusCode.OK, result);
        }

        [Route("recurring-durations")]
        [ValidateModel]
        [Audit("RecurringDurations", "AddRecurring", "", "input.DisplayName")]
        [HttpPost]
        public HttpResponseMessage AddRecurring(RecurringDurationDto input)
        {
            ExecuteMethod(() =>
            {
                // Ownership and author come from the caller; this DTO records the author in
                // AddedBy rather than ApiUserId.
                input.OwnerId = GetUserOwnerId();
                input.AddedBy = ConditionalApiUserId;
                return _recurringDurationsTransaction.AddRecurring(input);
            }, out object result);

            // Answers 201 with whatever AddRecurring returned as the body.
            return ExecutionResult.PostProcess(HttpStatusCode.Created, result);
        }

        [Route("recurring-durations/{recurringDurationId:int:min(1)}")]
        [ValidateModel]
        [Audit("RecurringDurations", "UpdateRecurring", "RecurringDurationId", "")]
        [HttpPut]
        public HttpResponseMessage UpdateRecurring(int recurringDurationId, RecurringDurationDto input)
        {
            ExecuteMethod(() =>
            {
                // The route id wins over the body's RecurringDurationId, and ModifiedBy is stamped
                // in place of AddedBy for updates.
                input.RecurringDurationId = recurringDurationId;
                input.OwnerId = GetUserOwnerId();
                input.ModifiedBy = ConditionalApiUserId;
                _recurringDurationsTransaction.UpdateRecurring(input);
            });
            return ExecutionResult.PostProcess(HttpStatusCode.OK);
        }


        [Route("recurring-durations/{recurringDurationId:int:min(1)}", Name = "GetRecurringDurationDetails")]
        [HttpGet]
        public HttpResponseMessage GetRecurringDurationDetails(int recurringDurationId)
        {
            // Reads by id alone, with no owner id passed.
            ExecuteMethod(() => _recurringDurationsTransaction.GetRecurringDurationDetails(recurringDurationId), out object result);
            return ExecutionResult.PostProcess(HttpStatusCode.OK, result);
        }

        [Route("recurring-durations/{recurringDurationId:int:min(1)}")]
        [Audit("RecurringDurations", "DeleteRecurring", "recurringDurationId", "")]
        [HttpDelete]
        public HttpResponseMessage DeleteRecurring(int recurringDurationId)
        {
            // Deletes by id, passing ApiUserId; the action then reports 200 with no body.
            ExecuteMethod(() => _recurringDurationsTransaction.DeleteRecurring(recurringDurationId, ApiUserId));
            return ExecutionResult.PostProcess(HttpStatusCode.OK);
        }
        [Route("item-recurring-durations/{sourceItemId:int:min(1)}/type-name/{sourceItemType}")]
        [AllowDefaulter]
        [HttpGet]
        public HttpResponseMessage GetItemRecurringDurations(int sourceItemId, string sourceItemType)
        {
            ExecuteMethod(() =>
            {
               // Durations are fetched for one source item, identified by its id and the type-name
               // string from the route, within the caller's owner.
               return _itemRecurringDurationsTransaction.GetItemRecurringDurations(sourceItemId, sourceItemType, GetUserOwnerId());
            }, out object result);
          
            return ExecutionResult.PostProcess(HttpStatusCode.OK, result);
        }

    }
}
