/*
 * Reads and writes the billing settings of owners and their users, tax rules, currencies and
 * recurring durations through the repositories of a UnitOfWorkScope. Most public methods open
 * their own scope; those that change data call Commit once their changes are made, while those
 * that only read open the scope with true and never commit. An owner's settings are always located
 * by FindBillingConfig, and a write that finds none creates them with defaults before
 * SaveBillingConfig inserts or updates by whether the id is still zero. A user without settings of
 * its own is answered with its owner's, and the private ToDto overloads shape each entity into the
 * DTO returned to callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.BillingConfig;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The owners' billing settings (billing, gateways and tax on or off, currencies), each user's billing settings,
    /// tax rules, currencies and recurring durations, kept in the billingconfig, userbillingconfig, taxrule, currency,
    /// recurringdurations, itembillingdetails and itemrecurringdurations tables.
    /// </summary>
    public class BillingConfigTransaction : TransactionBase, IBillingConfigTransaction, ITaxRuleTransaction, ICurrencyTransaction, IRecurringDurationsTransaction, IItemRecurringDurationsTransaction
    {
        #region "Billing Config"

        /// <summary>
        /// Writes the owner's billing settings: its active config is updated, or one is added when it has none.
        /// </summary>
        public BillingConfigDto AddOrUpdateBillingConfig(BillingConfigDto billingConfig)
        {
            // The read, the changes and the commit share one scope, so the found or new config and
            // its save are committed together.
            using (var scope = new UnitOfWorkScope())
            {
                // DateAdded and AddedBy are set only when the owner has no config yet; an existing
                // config keeps the values it was created with.
                var config = FindBillingConfig(scope, billingConfig.OwnerId) ?? new BillingConfig
                {
                    OwnerId = billingConfig.OwnerId,
                    DateAdded = DateTime.UtcNow,
                    AddedBy = billingConfig.ApiUserId
                };
                // Every setting is overwritten from the DTO, so a field the caller leaves unset
                // replaces the stored value with the DTO's default rather than keeping it.
                config.BillingEnabled = billingConfig.BillingEnabled;
                config.GatewayEnabled = billingConfig.GatewayEnabled;
                config.InvoicingEnabled = billingConfig.InvoicingEnabled;
                config.ProratedBilling = billingConfig.ProratedBilling;
                config.BillingDay = billingConfig.BillingDay;
                config.BillingHour = billingConfig.BillingHour;
                config.DecimalPrecision = billingConfig.DecimalPrecision;
                config.MaxRetry = billingConfig.MaxRetry;
                config.AutoBilling = billingConfig.AutoBilling;
                config.BeforeDueAlert = billingConfig.BeforeDueAlert;
                config.AfterDueAlert = billingConfig.AfterDueAlert;
                config.GracePeriodEnabled = billingConfig.GracePeriodEnabled;
                config.GracePeriodDuration = billingConfig.GracePeriodDuration;
                config.AccessLockEnabled = billingConfig.AccessLockEnabled;
                config.AccessLockDuration = billingConfig.AccessLockDuration;
                config.SuspendUsers = billingConfig.SuspendUsers;
                config.SuspendAfter = billingConfig.SuspendAfter;
                config.DeleteUsersEnabled = billingConfig.DeleteUsersEnabled;
                config.DeleteUserDuration = billingConfig.DeleteUserDuration;
                config.UsageBillingEnabled = billingConfig.UsageBillingEnabled;
                config.UsagePercentage = billingConfig.UsagePercentage;
                config.TaxEnabled = billingConfig.TaxEnabled;
                config.DefaultCurrency = billingConfig.DefaultCurrency;
                config.GatewayCurrency = billingConfig.GatewayCurrency;
                config.ExchangeRate = billingConfig.ExchangeRate;
                // SaveBillingConfig only inserts or updates; nothing is written until the Commit
                // that follows.
                SaveBillingConfig(scope, config, billingConfig.ApiUserId);
                scope.Commit();
                // The DTO is built inside the scope because ToDto queries the users' settings
                // through it.
                return ToDto(scope, config);
            }
        }

        /// <summary>
        /// The owner's billing settings with the users' own ones; null when the owner has none.
        /// </summary>
        public BillingConfigDto GetBillingConfig(int ownerId)
        {
            // A missing owner config is answered with null, not with a DTO marked unsuccessful.
            using (var scope = new UnitOfWorkScope(true))
            {
                // FindBillingConfig picks the config with the highest id, so this reads the same
                // row the write methods change.
                var config = FindBillingConfig(scope, ownerId);
                return config == null ? null : ToDto(scope, config);
            }
        }

        /// <summary>
        /// The billing settings a user sees: those of the owner that bills the user (its currency, precision and
        /// whether billing is on), and the user's own ones as an owner of users.
        /// </summary>
        public BillingSettingsDto GetUserBillingSettings(int userId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                // An unknown user gives null rather than a DTO with IsSuccess false.
                var user = scope.Repository<User>().GetById(userId);
                if (user == null)
                {
                    return null;
                }

                // The owner's config comes from the user's OwnerId, while the user's own config,
                // as an owner of other users, is looked up by the user's id.
                var ownerConfig = FindBillingConfig(scope, user.OwnerId);
                // A user with no config of its own falls back to the owner's, so both halves of
                // the answer then show the same values: an owner billing in one currency with
                // precision 2 yields the same currency and precision twice.
                var ownConfig = FindBillingConfig(scope, userId) ?? ownerConfig;
                var settings = new BillingSettingsDto { IsSuccess = true };
                // When neither config exists, only IsSuccess and BillingStatus are set and every
                // other field keeps its default.
                if (ownConfig != null)
                {
                    // DefaultCurrency is read as a currency id; an id with no currency row leaves
                    // the symbol, code and name null while the billing flag and precision are
                    // still filled.
                    var currency = scope.Repository<Currency>().GetById(ownConfig.DefaultCurrency);
                    settings.BillingEnabled = ownConfig.BillingEnabled;
                    settings.DecimalPrecision = ownConfig.DecimalPrecision;
                    settings.CurrencySymbol = currency?.DisplaySymbol;
                    settings.CurrencyCode = currency?.CurrencyCode;
                    settings.CurrencyName = currency?.CurrencyName;
                }
                if (ownerConfig != null)
                {
                    // The owner's currency is looked up separately even when ownConfig fell back
                    // to the same config, which repeats the same lookup.
                    var ownerCurrency = scope.Repository<Currency>().GetById(ownerConfig.DefaultCurrency);
                    settings.OwnerBillingEnabled = ownerConfig.BillingEnabled;
                    settings.OwnerDecimalPrecision = ownerConfig.DecimalPrecision;
                    settings.OwnerCurrencySymbol = ownerCurrency?.DisplaySymbol;
                    settings.OwnerCurrencyCode = ownerCurrency?.CurrencyCode;
                }
                // The status text follows only the owner's flag, so it reads "Disabled" when the
                // owner has no config at all, whatever the user's own config says.
                settings.BillingStatus = settings.OwnerBillingEnabled ? "Enabled" : "Disabled";
                return settings;
            }
        }

        /// <summary>
        /// The user's own billing settings, or, when the user has none, those the user's owner gives its users.
        /// </summary>
        public UserBillingConfigDto GetUserBillingConfig(int userId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                // A stored user row wins outright; the owner's config is not consulted at all in
                // that case.
                var userConfig = scope.Repository<UserBillingConfig>().FirstOrDefault(c => c.UserId == userId);
                if (userConfig != null)
                {
                    return ToDto(userConfig);
                }

                var user = scope.Repository<User>().GetById(userId);
                // A missing user and an owner with no config both end in null.
                var config = user == null ? null : FindBillingConfig(scope, user.OwnerId);
                if (config == null)
                {
                    return null;
                }
                // The answer built from the owner's config has no UserConfigId, CreditLimit or
                // DefaultDiscount, so these stay at their defaults; callers can tell this case by
                // UserConfigId being zero.
                return new UserBillingConfigDto
                {
                    BillingConfigId = config.BillingConfigId,
                    UserId = userId,
                    UserName = user.UserName,
                    GracePeriodDuration = config.GracePeriodDuration,
                    AccessLockDuration = config.AccessLockDuration,
                    SuspendAfter = config.SuspendAfter,
                    DeleteUserDuration = config.DeleteUserDuration,
                    UsagePercentage = config.UsagePercentage,
                    AutoBilling = config.AutoBilling,
                    InvoiceEnabled = config.InvoicingEnabled,
                    IsSuccess = true
                };
            }
        }

        /// <summary>
        /// How long the user's dues may wait before the grace period ends, access is locked, the user is
        /// suspended and deleted: the user's own durations, or the owner's.
        /// </summary>
        public UserBillingConfigDto GetUserBillingStateDurations(int userId)
        {
            // Reuses GetUserBillingConfig, which opens its own scope, so the user-or-owner
            // fallback is the same here.
            var config = GetUserBillingConfig(userId);
            // Only the four durations are copied; flags, usage percentage and credit values are
            // left out of this answer.
            return config == null ? null : new UserBillingConfigDto
            {
                UserId = userId,
                GracePeriodDuration = config.GracePeriodDuration,
                AccessLockDuration = config.AccessLockDuration,
                SuspendAfter = config.SuspendAfter,
                DeleteUserDuration = config.DeleteUserDuration,
                IsSuccess = true
            };
        }

        /// <summary>
        /// Sets the user's credit limit and default discount; the user gets its own billing settings (a copy of
        /// its owner's) when it has none.
        /// </summary>
        public UserBillingCreditDto UpdateUserBillingConfig(UserBillingCreditDto userBillingConfig)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<UserBillingConfig>();
                // At most one row per user is expected; FirstOrDefault takes whichever comes first
                // if there are more.
                var userConfig = repository.FirstOrDefault(c => c.UserId == userBillingConfig.UserId);
                if (userConfig == null)
                {
                    // The user's row is only needed to create the settings, so an existing
                    // settings row is updated even if the user itself is gone.
                    var user = scope.Repository<User>().GetById(userBillingConfig.UserId);
                    if (user == null)
                    {
                        return new UserBillingCreditDto { IsSuccess = false, Message = "The user does not exist." };
                    }

                    // The new row is a copy of the owner's values at this moment; later changes to
                    // the owner's config do not reach it.
                    var config = FindBillingConfig(scope, user.OwnerId);
                    userConfig = new UserBillingConfig
                    {
                        UserId = user.UserId,
                        UserName = user.UserName,
                        BillingConfigId = config?.BillingConfigId ?? 0,
                        GracePeriodDuration = config?.GracePeriodDuration,
                        AccessLockDuration = config?.AccessLockDuration,
                        SuspendAfter = config?.SuspendAfter,
                        DeleteUserDuration = config?.DeleteUserDuration,
                        UsagePercentage = config?.UsagePercentage,
                        AutoBilling = config?.AutoBilling ?? false,
                        InvoiceEnabled = config?.InvoicingEnabled ?? false
                    };
                }

                // Only these two fields come from the caller; the durations and flags of an
                // existing row are left as they are.
                userConfig.CreditLimit = userBillingConfig.CreditLimit;
                userConfig.DefaultDiscount = userBillingConfig.DefaultDiscount;
                // A UserConfigId of zero marks the row built above, which has never been stored,
                // so it is inserted; any other row is updated.
                if (userConfig.UserConfigId == 0)
                {
                    repository.Insert(userConfig);
                }
                else
                {
                    repository.Update(userConfig);
                }
                scope.Commit();
            }

            // The caller's own DTO is returned, marked successful, with nothing read back from the
            // stored row.
            userBillingConfig.IsSuccess = true;
            return userBillingConfig;
        }

        /// <summary>
        /// What the user may still buy: its balance (payments less the invoices it was billed, cancelled ones aside)
        /// with its credit limit on top, and its default discount.
        /// </summary>
        public PurchaseLimitDto GetUserPurchaseLimit(int userId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                // The settings row only supplies the credit limit and discount; a user without one
                // gets zero for both.
                var userConfig = scope.Repository<UserBillingConfig>().FirstOrDefault(c => c.UserId == userId);
                // Payments count when their IsDeleted is 0, and their AmountToPay values are
                // summed.
                var paid = scope.Repository<Payment>().FindBy(p => p.UserId == userId && p.IsDeleted == 0).Sum(p => p.AmountToPay);
                // Invoices count when not deleted and not in the cancelled status as
                // InvoiceTransaction names it; their net totals are summed.
                var billed = scope.Repository<Invoice>().FindBy(i => i.UserId == userId && !i.IsDeleted && i.InvoiceStatus != InvoiceTransaction.StatusCancelled)
                    .Sum(i => i.NetTotalAmount);
                // Payments 500 and invoices 650 give a balance of -150; with a credit limit of 200
                // the allowed limit is 50.
                var balance = paid - billed;
                // A user with no settings row has no credit, so the allowed limit is the balance
                // alone and may be negative.
                var creditLimit = userConfig?.CreditLimit ?? 0;
                return new PurchaseLimitDto
                {
                    UserId = userId,
                    CurrentBalance = balance,
                    CreditLimit = creditLimit,
                    AllowedPurchaseLimit = balance + creditLimit,
                    DefaultDiscount = userConfig?.DefaultDiscount ?? 0,
                    IsSuccess = true
                };
            }
        }

        /// <summary>
        /// Turns billing on or off for the owner and answers its settings.
        /// </summary>
        public BillingConfigDto SetBillingStatus(bool enabled, int ownerId)
        {
            // SetStatus creates the owner's config when it has none, so turning billing on works
            // for an owner never configured before.
            return SetStatus(ownerId, config => config.BillingEnabled = enabled);
        }

        /// <summary>
        /// Turns payment through gateways on or off for the owner and answers its settings.
        /// </summary>
        public BillingConfigDto SetGatewaysStatus(bool enabled, int ownerId)
        {
            // Only the gateway flag changes; the other settings are kept.
            return SetStatus(ownerId, config => config.GatewayEnabled = enabled);
        }

        /// <summary>
        /// Turns tax on invoices on or off for the owner and answers its settings.
        /// </summary>
        public BillingConfigDto SetTaxStatus(bool enabled, int ownerId)
        {
            // Only the tax flag changes; the other settings are kept.
            return SetStatus(ownerId, config => config.TaxEnabled = enabled);
        }

        /// <summary>
        /// Sets the owner's default and gateway currency and their exchange rate.
        /// </summary>
        public CurrencyConfigDto UpdateCurrencyConfig(CurrencyConfigDto currencyConfig)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // A config created here gets a precision of 2; its other settings keep their
                // defaults until AddOrUpdateBillingConfig or a status call writes them.
                var config = FindBillingConfig(scope, currencyConfig.OwnerId)
                             ?? new BillingConfig { OwnerId = currencyConfig.OwnerId, DateAdded = DateTime.UtcNow, AddedBy = currencyConfig.ApiUserId, DecimalPrecision = 2 };
                // The three values are written as given, so null currencies or rate replace stored
                // ones.
                config.DefaultCurrency = currencyConfig.DefaultCurrency;
                config.GatewayCurrency = currencyConfig.GatewayCurrency;
                config.ExchangeRate = currencyConfig.ExchangeRate;
                SaveBillingConfig(scope, config, currencyConfig.ApiUserId);
                scope.Commit();
                // The id is copied back after Commit, so a newly created config's id reaches the
                // caller from the stored entity.
                currencyConfig.BillingConfigId = config.BillingConfigId;
            }

            currencyConfig.IsSuccess = true;
            return currencyConfig;
        }

        /// <summary>
        /// The owner's default and gateway currency and their exchange rate; null when the owner has no settings.
        /// </summary>
        public CurrencyConfigDto GetCurrencyConfig(int ownerId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var config = FindBillingConfig(scope, ownerId);
                // Only the currency part of the config is returned; the other billing settings are
                // left out.
                return config == null ? null : new CurrencyConfigDto
                {
                    BillingConfigId = config.BillingConfigId,
                    OwnerId = ownerId,
                    DefaultCurrency = config.DefaultCurrency,
                    GatewayCurrency = config.GatewayCurrency,
                    ExchangeRate = config.ExchangeRate,
                    IsSuccess = true
                };
            }
        }

        #endregion

        #region "Tax Rule"

        /// <summary>
        /// Creates a rule for the DTO's owner, recording the API user as its creator, and returns
        /// the caller's DTO carrying the stored id.
        /// </summary>
        public TaxRuleDto AddTaxRule(TaxRuleDto taxRule)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // OwnerId and AddedBy are set only here; CopyTaxRule does not touch them, so an
                // update cannot move a rule to another owner.
                var entity = new TaxRule { OwnerId = taxRule.OwnerId, AddedBy = taxRule.ApiUserId };
                CopyTaxRule(taxRule, entity);
                scope.Repository<TaxRule>().Insert(entity);
                scope.Commit();
                taxRule.TaxRuleId = entity.TaxRuleId;
            }

            taxRule.IsSuccess = true;
            return taxRule;
        }

        /// <summary>
        /// Writes the rule's name, rate, place and state; a rule that does not exist is answered with IsSuccess false.
        /// </summary>
        public StatusDto UpdateTaxRule(TaxRuleDto taxRule)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var entity = scope.Repository<TaxRule>().GetById(taxRule.TaxRuleId);
                if (entity == null)
                {
                    return new StatusDto { IsSuccess = false, Message = "The tax rule does not exist." };
                }

                // CopyTaxRule overwrites all seven fields, so a null name or place in the DTO
                // clears the stored one.
                CopyTaxRule(taxRule, entity);
                entity.ModifiedBy = taxRule.ApiUserId;
                scope.Repository<TaxRule>().Update(entity);
                scope.Commit();
            }

            return new StatusDto { IsSuccess = true };
        }

        /// <summary>
        /// The rule; null when there is none.
        /// </summary>
        public TaxRuleDto GetTaxRuleDetails(int taxRuleId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                // No deleted flag is checked for tax rules, unlike currencies and durations.
                var taxRule = scope.Repository<TaxRule>().GetById(taxRuleId);
                return taxRule == null ? null : ToDto(taxRule);
            }
        }

        /// <summary>
        /// The rules of the criteria's owner, by name.
        /// </summary>
        public TaxRulesDto GetAllTaxRules(TaxRuleDto creteria)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                // Only the OwnerId of the criteria is used; the other fields, including
                // IsDisabled, do not narrow the list, and there is no paging, so TotalRecords
                // equals the list's length.
                var taxRules = scope.Repository<TaxRule>().FindBy(t => t.OwnerId == creteria.OwnerId)
                    .OrderBy(t => t.TaxRuleName).Select(ToDto).ToList();
                return new TaxRulesDto { TaxRules = taxRules, TotalRecords = taxRules.Count, IsSuccess = true };
            }
        }

        /// <summary>
        /// Deletes the rule; a rule that does not exist throws, for the caller to answer.
        /// </summary>
        public StatusDto DeleteTaxRule(int taxRuleId, int apiUserId)
        {
            // Unlike the other deletes in this class, a missing rule throws here instead of
            // returning a failed status.
            using (var scope = new UnitOfWorkScope())
            {
                var taxRule = scope.Repository<TaxRule>().GetById(taxRuleId);
                if (taxRule == null)
                {
                    throw new InvalidOperationException("The tax rule does not exist.");
                }

                // The rule is handed to the repository's Delete instead of being flagged, as
                // durations are.
                scope.Repository<TaxRule>().Delete(taxRule);
                scope.Commit();
            }

            return new StatusDto { IsSuccess = true };
        }

        #endregion

        #region "Currency"

        /// <summary>
        /// The currency; null when there is none or it is deleted.
        /// </summary>
        public CurrencyDto GetCurrencyDetails(int nCurrencyId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var currency = scope.Repository<Currency>().GetById(nCurrencyId);
                // A currency flagged deleted is treated as not existing.
                return currency == null || currency.IsDeleted ? null : ToDto(currency);
            }
        }

        /// <summary>
        /// The currencies that are not deleted, by name; the criteria narrow them to those activated (or not) and to
        /// names holding the given text, one page of them when a page size is given.
        /// </summary>
        public CurrenciesDto GetCurrencies(CurrencySearchDto currency)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                // AsEnumerable makes the filters, ordering and paging below run in memory over the
                // rows the repository returns, so IndexOf and OrdinalIgnoreCase apply as in .NET.
                var currencies = scope.Repository<Currency>().FindBy(c => !c.IsDeleted).AsEnumerable();
                if (currency != null && currency.IsActivated.HasValue)
                {
                    // A currency whose IsActivated is null counts as not activated, so asking for
                    // inactive currencies also returns those with no value.
                    currencies = currencies.Where(c => (c.IsActivated ?? false) == currency.IsActivated.Value);
                }
                if (currency != null && !string.IsNullOrEmpty(currency.CurrencyName))
                {
                    // The name matches anywhere and ignores case: "dol" finds "US Dollar";
                    // currencies with no name never match.
                    currencies = currencies.Where(c => c.CurrencyName != null && c.CurrencyName.IndexOf(currency.CurrencyName, StringComparison.OrdinalIgnoreCase) >= 0);
                }

                // The full filtered list is kept so TotalRecords counts every match, not just the
                // page.
                var list = currencies.OrderBy(c => c.CurrencyName).ToList();
                var page = list.AsEnumerable();
                // A page size of zero or less, or null criteria, returns every match on one page.
                if (currency != null && currency.PageSize > 0)
                {
                    // Page 3 of size 10 skips 20 and takes 10; a page of 0 or 1 skips nothing
                    // because Math.Max keeps the page index from going below zero.
                    page = page.Skip(Math.Max(currency.CurrentPage - 1, 0) * currency.PageSize).Take(currency.PageSize);
                }
                return new CurrenciesDto { Currencies = page.Select(ToDto).ToList(), TotalRecords = list.Count, IsSuccess = true };
            }
        }

        /// <summary>
        /// Writes the currency's code, name, symbol and whether it is activated.
        /// </summary>
        public StatusDto UpdateCurrency(CurrencyDto currency)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var entity = scope.Repository<Currency>().GetById(currency.CurrencyId);
                // Deleted currencies cannot be updated and get the same answer as missing ones.
                if (entity == null || entity.IsDeleted)
                {
                    return new StatusDto { IsSuccess = false, Message = "The currency does not exist." };
                }

                // A null field keeps the stored value, unlike tax rules where every field is
                // overwritten.
                entity.CurrencyCode = currency.CurrencyCode ?? entity.CurrencyCode;
                entity.CurrencyName = currency.CurrencyName ?? entity.CurrencyName;
                entity.DisplaySymbol = currency.DisplaySymbol ?? entity.DisplaySymbol;
                entity.IsActivated = currency.IsActivated ?? entity.IsActivated;
                scope.Repository<Currency>().Update(entity);
                scope.Commit();
            }

            return new StatusDto { IsSuccess = true };
        }

        #endregion

        #region "Recurring Durations"

        /// <summary>
        /// The owner's durations of items ("item") or of billing rules ("rule"), shortest first; any other type
        /// throws.
        /// </summary>
        public RecurringDurationsDto GetRecurringDurationList(int ownerId, string recurringType)
        {
            // The check is case-sensitive and runs before any scope is opened, so "Item" or null
            // throw without touching the store.
            if (recurringType != "item" && recurringType != "rule")
            {
                throw new Exception("Incorrect recurring duration list selected.");
            }

            using (var scope = new UnitOfWorkScope(true))
            {
                // A null IsDeleted counts as not deleted; ordering by Months puts a 1-month
                // duration before a 12-month one.
                var durations = scope.Repository<RecurringDurations>()
                    .FindBy(d => d.OwnerId == ownerId && d.IsDeleted != true && d.RecurringType == recurringType)
                    .OrderBy(d => d.Months).Select(ToDto).ToList();
                return new RecurringDurationsDto { RecurringDurations = durations, TotalRecords = durations.Count, IsSuccess = true };
            }
        }

        /// <summary>
        /// Stores a new duration for the DTO's owner and returns the caller's DTO with the stored
        /// id and type.
        /// </summary>
        public RecurringDurationDto AddRecurring(RecurringDurationDto recurringDuration)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var entity = new RecurringDurations
                {
                    DisplayName = recurringDuration.DisplayName,
                    Months = recurringDuration.Months,
                    RecurringType = recurringDuration.RecurringType ?? "item",
                    OwnerId = recurringDuration.OwnerId,
                    IsDeleted = false,
                    AddedBy = recurringDuration.AddedBy
                };
                scope.Repository<RecurringDurations>().Insert(entity);
                scope.Commit();
                recurringDuration.RecurringDurationId = entity.RecurringDurationId;
                // The type is written back so a caller that sent none sees the "item" it was
                // given.
                recurringDuration.RecurringType = entity.RecurringType;
            }

            recurringDuration.IsSuccess = true;
            return recurringDuration;
        }

        /// <summary>
        /// Changes a duration's name, months and type; a missing or deleted one is answered with
        /// IsSuccess false.
        /// </summary>
        public StatusDto UpdateRecurring(RecurringDurationDto recurringDuration)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var entity = scope.Repository<RecurringDurations>().GetById(recurringDuration.RecurringDurationId);
                if (entity == null || entity.IsDeleted == true)
                {
                    return new StatusDto { IsSuccess = false, Message = "The recurring duration does not exist." };
                }

                // The name and months are always overwritten, while a null type keeps the stored
                // one.
                entity.DisplayName = recurringDuration.DisplayName;
                entity.Months = recurringDuration.Months;
                entity.RecurringType = recurringDuration.RecurringType ?? entity.RecurringType;
                entity.ModifiedBy = recurringDuration.ModifiedBy;
                scope.Repository<RecurringDurations>().Update(entity);
                scope.Commit();
            }

            return new StatusDto { IsSuccess = true };
        }

        /// <summary>
        /// The duration; null when there is none or it is deleted.
        /// </summary>
        public RecurringDurationDto GetRecurringDurationDetails(int recurringDurationId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var recurringDuration = scope.Repository<RecurringDurations>().GetById(recurringDurationId);
                return recurringDuration == null || recurringDuration.IsDeleted == true ? null : ToDto(recurringDuration);
            }
        }

        /// <summary>
        /// Marks the duration deleted; the items priced by it keep it.
        /// </summary>
        public StatusDto DeleteRecurring(int recurringDurationId, int apiUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var entity = scope.Repository<RecurringDurations>().GetById(recurringDurationId);
                // A duration already flagged deleted fails here, so deleting twice answers
                // IsSuccess false the second time.
                if (entity == null || entity.IsDeleted == true)
                {
                    return new StatusDto { IsSuccess = false, Message = "The recurring duration does not exist." };
                }

                // The row stays and is only flagged, which is why the list, detail and update
                // calls check IsDeleted.
                entity.IsDeleted = true;
                entity.DeletedBy = apiUserId;
                scope.Repository<RecurringDurations>().Update(entity);
                scope.Commit();
            }

            return new StatusDto { IsSuccess = true };
        }

        /// <summary>
        /// The prices of an item the owner sells (a "plan", or a "resource" sold as an add-on) with its recurring
        /// durations; null when the owner gives the item no prices.
        /// </summary>
        public ItemBillingDetailsDto GetItemRecurringDurations(int sourceItemId, string itemType, int ownerId)
        {
            // Only "plan" in any case maps to 1; every other value, null included, maps to 2.
            var itemTypeId = string.Equals(itemType, "plan", StringComparison.OrdinalIgnoreCase) ? 1 : 2;
            using (var scope = new UnitOfWorkScope(true))
            {
                // The lookup is handed to PlanTransaction inside this method's scope; its result
                // is returned as it comes.
                return PlanTransaction.GetBillingDetails(scope, sourceItemId, itemTypeId, ownerId);
            }
        }

        #endregion

        #region "Helpers"

        /// <summary>
        /// The owner's billing settings (its latest, should it have more than one); null when it has none.
        /// </summary>
        internal static BillingConfig FindBillingConfig(UnitOfWorkScope scope, int ownerId)
        {
            // Ordering by id descending means the most recently inserted config wins when an owner
            // has several.
            return scope.Repository<BillingConfig>().FindBy(c => c.OwnerId == ownerId)
                .OrderByDescending(c => c.BillingConfigId).FirstOrDefault();
        }

        /// <summary>
        /// Stamps the update time and user on every save, new configs included, then inserts when
        /// the id is still zero and updates otherwise; the caller commits.
        /// </summary>
        private static void SaveBillingConfig(UnitOfWorkScope scope, BillingConfig config, int apiUserId)
        {
            config.DateUpdated = DateTime.UtcNow;
            config.ModifiedBy = apiUserId;
            if (config.BillingConfigId == 0)
            {
                scope.Repository<BillingConfig>().Insert(config);
            }
            else
            {
                scope.Repository<BillingConfig>().Update(config);
            }
        }

        /// <summary>
        /// Shared by the three status setters: finds or creates the owner's config, applies the one
        /// flag change, saves, commits and returns the settings.
        /// </summary>
        private BillingConfigDto SetStatus(int ownerId, Action<BillingConfig> change)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // No API user is passed in, so the owner id is recorded as both creator of a new
                // config and its modifier.
                var config = FindBillingConfig(scope, ownerId)
                             ?? new BillingConfig { OwnerId = ownerId, DateAdded = DateTime.UtcNow, AddedBy = ownerId, DecimalPrecision = 2 };
                // The change runs before SaveBillingConfig so the flag is part of the same insert
                // or update.
                change(config);
                SaveBillingConfig(scope, config, ownerId);
                scope.Commit();
                return ToDto(scope, config);
            }
        }

        /// <summary>
        /// Needs an open scope because the users' settings tied to the config are queried here, one
        /// DTO per matching user row.
        /// </summary>
        private static BillingConfigDto ToDto(UnitOfWorkScope scope, BillingConfig config)
        {
            return new BillingConfigDto
            {
                BillingConfigId = config.BillingConfigId,
                OwnerId = config.OwnerId,
                BillingEnabled = config.BillingEnabled,
                GatewayEnabled = config.GatewayEnabled,
                InvoicingEnabled = config.InvoicingEnabled,
                ProratedBilling = config.ProratedBilling,
                BillingDay = config.BillingDay,
                BillingHour = config.BillingHour,
                DecimalPrecision = config.DecimalPrecision,
                MaxRetry = config.MaxRetry,
                DefaultCurrency = config.DefaultCurrency,
                GatewayCurrency = config.GatewayCurrency,
                ExchangeRate = config.ExchangeRate,
                AutoBilling = config.AutoBilling,
                BeforeDueAlert = config.BeforeDueAlert,
                AfterDueAlert = config.AfterDueAlert,
                GracePeriodEnabled = config.GracePeriodEnabled,
                GracePeriodDuration = config.GracePeriodDuration,
                AccessLockEnabled = config.AccessLockEnabled,
                AccessLockDuration = config.AccessLockDuration,
                SuspendUsers = config.SuspendUsers,
                SuspendAfter = config.SuspendAfter,
                DeleteUsersEnabled = config.DeleteUsersEnabled,
                DeleteUserDuration = config.DeleteUserDuration,
                UsageBillingEnabled = config.UsageBillingEnabled,
                UsagePercentage = config.UsagePercentage,
                TaxEnabled = config.TaxEnabled,
                DateAdded = config.DateAdded,
                UsersBillingConfig = scope.Repository<UserBillingConfig>().FindBy(c => c.BillingConfigId == config.BillingConfigId)
                    .Select(ToDto).ToList(),
                IsSuccess = true
            };
        }

        /// <summary>
        /// Copies a user's stored settings, credit limit and discount included, for the owner's
        /// user list and the user's own lookup.
        /// </summary>
        private static UserBillingConfigDto ToDto(UserBillingConfig config)
        {
            return new UserBillingConfigDto
            {
                UserConfigId = config.UserConfigId,
                BillingConfigId = config.BillingConfigId,
                UserId = config.UserId,
                UserName = config.UserName,
                GracePeriodDuration = config.GracePeriodDuration,
                AccessLockDuration = config.AccessLockDuration,
                SuspendAfter = config.SuspendAfter,
                DeleteUserDuration = config.DeleteUserDuration,
                UsagePercentage = config.UsagePercentage,
                AutoBilling = config.AutoBilling,
                InvoiceEnabled = config.InvoiceEnabled,
                CreditLimit = config.CreditLimit,
                DefaultDiscount = config.DefaultDiscount,
                IsSuccess = true
            };
        }

        /// <summary>
        /// Shared by AddTaxRule and UpdateTaxRule so both write the same seven fields in the same
        /// way.
        /// </summary>
        private static void CopyTaxRule(TaxRuleDto taxRule, TaxRule entity)
        {
            entity.TaxRuleName = taxRule.TaxRuleName;
            entity.TaxRate = taxRule.TaxRate;
            entity.Country = taxRule.Country;
            entity.CountryName = taxRule.CountryName;
            entity.StateId = taxRule.StateId;
            entity.State = taxRule.State;
            entity.IsDisabled = taxRule.IsDisabled;
        }

        /// <summary>
        /// Unlike CopyTaxRule, this copies the id and OwnerId back out as well.
        /// </summary>
        private static TaxRuleDto ToDto(TaxRule taxRule)
        {
            return new TaxRuleDto
            {
                TaxRuleId = taxRule.TaxRuleId,
                TaxRuleName = taxRule.TaxRuleName,
                TaxRate = taxRule.TaxRate,
                Country = taxRule.Country,
                CountryName = taxRule.CountryName,
                StateId = taxRule.StateId,
                State = taxRule.State,
                OwnerId = taxRule.OwnerId,
                IsDisabled = taxRule.IsDisabled,
                IsSuccess = true
            };
        }

        /// <summary>
        /// The deleted flag is not copied; callers filter deleted currencies out before calling
        /// this.
        /// </summary>
        private static CurrencyDto ToDto(Currency currency)
        {
            return new CurrencyDto
            {
                CurrencyId = currency.CurrencyId,
                CurrencyCode = currency.CurrencyCode,
                CurrencyName = currency.CurrencyName,
                DisplaySymbol = currency.DisplaySymbol,
                IsActivated = currency.IsActivated,
                IsSuccess = true
            };
        }

        /// <summary>
        /// A duration with no owner is shown with OwnerId 0.
        /// </summary>
        private static RecurringDurationDto ToDto(RecurringDurations recurringDuration)
        {
            return new RecurringDurationDto
            {
                RecurringDurationId = recurringDuration.RecurringDurationId,
                DisplayName = recurringDuration.DisplayName,
                Months = recurringDuration.Months,
                RecurringType = recurringDuration.RecurringType,
                OwnerId = recurringDuration.OwnerId ?? 0,
                IsSuccess = true
            };
        }

        #endregion
    }
}
