using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.FtpServer;
using BRARENEX.Workflow.Apis.Models.Invoice;
using BRARENEX.Workflow.Apis.Models.User;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Invoices over the invoice, invoiceitems and invoicetaxdetails tables. An item with no invoice is unbilled: the
    /// recurring run adds one for each period of a sold plan that falls due, and today's invoices gather each user's
    /// unbilled items into an invoice with the owner's taxes. An invoice is due until payments cover its items
    /// (PaymentTransaction.AdjustInvoiceItems): partly paid, then paid.
    /// </summary>
    public class InvoiceTransaction : TransactionBase, IInvoiceTransaction
    {
        #region Statuses

        internal const string StatusDue = "due";
        internal const string StatusPartiallyPaid = "partiallypaid";
        internal const string StatusPaid = "paid";
        internal const string StatusCancelled = "cancelled";
        internal const string StatusChargeBack = "chargeback";

        internal const string ItemUnbilled = "unbilled";
        internal const string ItemBilled = "billed";
        internal const string ItemCancelled = "cancelled";

        internal const string ItemRecurring = "recurring";
        private const string ItemSetup = "Setup"; // the invoice views tell a setup item by "Setup" in its type
        private const string ItemManual = "manual";
        private const string ItemUsage = "usage";

        private static readonly string[] _statuses = { StatusDue, StatusPartiallyPaid, StatusPaid, StatusCancelled, StatusChargeBack };

        /// <summary>
        /// The status's number (due 1, partly paid 2, paid 3, cancelled 4, charged back 5).
        /// </summary>
        internal static int StatusId(string status)
        {
            return Array.IndexOf(_statuses, status) + 1;
        }

        #endregion

        #region Invoices

        /// <summary>
        /// Cancels an invoice nothing has been paid on; its items are cancelled with it. An invoice with a payment
        /// on it is answered with IsSuccess false.
        /// </summary>
        public InvoiceDto CancelInvoice(int invoiceId, int updatedBy)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var invoice = scope.Repository<Invoice>().GetById(invoiceId);
                if (invoice == null || invoice.IsDeleted)
                {
                    return null;
                }
                if (invoice.InvoiceStatus != StatusDue)
                {
                    return new InvoiceDto { InvoiceId = invoiceId, InvoiceStatus = invoice.InvoiceStatus, IsSuccess = false, Message = "Only an invoice that nothing has been paid on can be cancelled." };
                }

                foreach (var item in scope.Repository<InvoiceItems>().FindBy(i => i.InvoiceId == invoiceId))
                {
                    item.InvoiceItemStatus = ItemCancelled;
                    item.UpdatedBy = updatedBy;
                    item.DateUpdated = DateTime.UtcNow;
                    scope.Repository<InvoiceItems>().Update(item);
                }
                SetStatus(scope, invoice, StatusCancelled, updatedBy);
                scope.Commit();
            }

            return GetInvoiceDetail(invoiceId);
        }

        /// <summary>
        /// Charges back a paid or partly paid invoice: what was paid on it is taken back (a charge-back payment of
        /// that amount less) and the invoice is marked charged back. Any other invoice is answered with IsSuccess
        /// false.
        /// </summary>
        public InvoiceDto ChargeBackInvoice(int invoiceId, int updatedBy)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var invoice = scope.Repository<Invoice>().GetById(invoiceId);
                if (invoice == null || invoice.IsDeleted)
                {
                    return null;
                }
                if (invoice.InvoiceStatus != StatusPaid && invoice.InvoiceStatus != StatusPartiallyPaid)
                {
                    return new InvoiceDto { InvoiceId = invoiceId, InvoiceStatus = invoice.InvoiceStatus, IsSuccess = false, Message = "Only a paid invoice can be charged back." };
                }

                decimal paid = 0;
                foreach (var item in scope.Repository<InvoiceItems>().FindBy(i => i.InvoiceId == invoiceId))
                {
                    paid += item.AmontAdjuestedInPayerCurrency ?? 0;
                    item.AmontAdjuestedInPayerCurrency = 0;
                    item.UpdatedBy = updatedBy;
                    item.DateUpdated = DateTime.UtcNow;
                    scope.Repository<InvoiceItems>().Update(item);
                }
                scope.Repository<Payment>().Insert(new Payment
                {
                    UserId = invoice.UserId,
                    OwnerId = invoice.OwnerId,
                    UserName = invoice.UserName,
                    AmountToPay = -paid,
                    BalanceBefore = PaymentTransaction.Balance(scope, invoice.UserId) + paid,
                    PaymentTypeId = PaymentTransaction.ChargeBack,
                    PaymentTypeName = PaymentTransaction.PaymentTypeName(PaymentTransaction.ChargeBack),
                    PaymentType = PaymentTransaction.PaymentTypeName(PaymentTransaction.ChargeBack),
                    DateAdded = DateTime.UtcNow,
                    AddedBy = updatedBy,
                    ModifiedBy = updatedBy
                });
                invoice.PaidDate = null;
                SetStatus(scope, invoice, StatusChargeBack, updatedBy);
                scope.Commit();
            }

            return GetInvoiceDetail(invoiceId);
        }

        /// <summary>
        /// The invoices of a user (UserId) or of an owner's users (OwnerId), of a status and added between two
        /// dates when they are given, newest first, one page of them when a page size is given.
        /// </summary>
        public InvoicesListDto GetInvoices(InvoiceSearchDto invoiceSearch)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var invoices = scope.Repository<Invoice>().FindBy(i => !i.IsDeleted).AsEnumerable();
                if (invoiceSearch.UserId > 0)
                {
                    invoices = invoices.Where(i => i.UserId == invoiceSearch.UserId);
                }
                if (invoiceSearch.OwnerId > 0)
                {
                    invoices = invoices.Where(i => i.OwnerId == invoiceSearch.OwnerId);
                }
                if (invoiceSearch.InvoiceId > 0)
                {
                    invoices = invoices.Where(i => i.InvoiceId == invoiceSearch.InvoiceId);
                }
                if (!string.IsNullOrEmpty(invoiceSearch.InvoiceStatus))
                {
                    invoices = invoices.Where(i => string.Equals(i.InvoiceStatus, invoiceSearch.InvoiceStatus, StringComparison.OrdinalIgnoreCase));
                }
                if (invoiceSearch.FromDate.HasValue)
                {
                    invoices = invoices.Where(i => i.DateAdded >= invoiceSearch.FromDate.Value.Date);
                }
                if (invoiceSearch.ToDate.HasValue)
                {
                    invoices = invoices.Where(i => i.DateAdded < invoiceSearch.ToDate.Value.Date.AddDays(1));
                }

                var list = invoices.OrderByDescending(i => i.InvoiceId).ToList();
                var items = scope.Repository<InvoiceItems>().GetAll().Where(i => i.InvoiceId.HasValue).ToLookup(i => i.InvoiceId.Value);
                return new InvoicesListDto
                {
                    Invoices = Page(list, invoiceSearch.CurrentPage, invoiceSearch.PageSize).Select(i => new InvoiceListDto
                    {
                        InvoiceId = i.InvoiceId,
                        UserId = i.UserId,
                        UserName = i.UserName,
                        PlanName = items[i.InvoiceId].Select(item => item.SourceItemName).FirstOrDefault(),
                        DateAdded = i.DateAdded,
                        // in cents, as the panel's invoice list reads its amounts (ConvertFromUSDCents)
                        NetTotalAmount = i.NetTotalAmount * 100,
                        TotalAmount = i.NetTotalAmount * 100,
                        InvoiceStatusId = i.InvoiceStatusId,
                        InvoiceStatus = i.InvoiceStatus,
                        Description = i.Description,
                        InvoiceType = items[i.InvoiceId].Select(item => item.InvoiceItemType).FirstOrDefault(),
                        IsSuccess = true
                    }).ToList(),
                    TotalRecords = list.Count,
                    IsSuccess = true
                };
            }
        }

        /// <summary>
        /// The invoice with its items, taxes, totals, currency, payer and payee; null when there is none.
        /// </summary>
        public InvoiceDto GetInvoiceDetail(int invoiceId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var invoice = scope.Repository<Invoice>().GetById(invoiceId);
                if (invoice == null || invoice.IsDeleted)
                {
                    return null;
                }

                var items = scope.Repository<InvoiceItems>().FindBy(i => i.InvoiceId == invoiceId).OrderBy(i => i.InvoiceItemId).ToList();
                var config = BillingConfigTransaction.FindBillingConfig(scope, invoice.OwnerId);
                var currency = config == null ? null : scope.Repository<Currency>().GetById(config.DefaultCurrency);
                return new InvoiceDto
                {
                    InvoiceId = invoice.InvoiceId,
                    UserId = invoice.UserId,
                    OwnerId = invoice.OwnerId,
                    Description = invoice.Description,
                    DateAdded = invoice.DateAdded ?? invoice.DateUpdated,
                    AddedBy = invoice.AddedBy,
                    DateUpdated = invoice.DateUpdated,
                    UpdatedBy = invoice.UpdatedBy,
                    PaidDate = invoice.PaidDate,
                    FromDate = invoice.FromDate,
                    ToDate = invoice.ToDate,
                    SubAmount = invoice.ItemAmount,
                    TaxAmount = invoice.TaxAmount,
                    NetTotalAmount = invoice.NetTotalAmount,
                    InvoiceStatus = invoice.InvoiceStatus,
                    InvoiceStatusId = invoice.InvoiceStatusId,
                    InvoiceType = items.Select(i => i.InvoiceItemType).FirstOrDefault(),
                    ReminderSent = invoice.ReminderSent,
                    CurrencyCode = currency?.CurrencyCode,
                    CurrencySymbol = currency?.DisplaySymbol,
                    Payer = Profile(scope, invoice.UserId),
                    Payee = Profile(scope, invoice.OwnerId),
                    InvoiceDetails = items.Select(ToDto).ToList(),
                    TaxRules = scope.Repository<InvoiceTaxDetails>().FindBy(t => t.InvoiceId == invoiceId).Select(t => new InvoiceTaxDetailsDto
                    {
                        InvoiceId = t.InvoiceId,
                        TaxRuleId = t.TaxRuleId,
                        TaxRuleName = t.TaxRuleName,
                        TaxRate = t.TaxRate,
                        IsSuccess = true
                    }).ToList(),
                    IsSuccess = true
                };
            }
        }

        /// <summary>
        /// Adds an unbilled item for each period of a sold plan that has fallen due (its next invoice date is past),
        /// at the plan's recurring price for its duration less its recurring discount, and moves the plan's next
        /// invoice date on by that duration; a plan billed for the first time also gets an item of the plan's setup
        /// price less its setup discount. An API user other than 0 (a timer run) bills only the plans it sold.
        /// </summary>
        public string GenerateRecurringInvoiceItems(int apiUserId)
        {
            var now = DateTime.UtcNow;
            var added = 0;
            using (var scope = new UnitOfWorkScope())
            {
                var soldPlans = scope.Repository<SoldPlan>().FindBy(p => p.IsDisabled != true && (apiUserId == 0 || p.OwnerId == apiUserId)).ToList();
                foreach (var soldPlan in soldPlans)
                {
                    var billing = scope.Repository<SoldPlanBillingDetail>().GetById(soldPlan.SoldPlanId);
                    if (billing == null || !billing.NextInvoiceDate.HasValue || billing.NextInvoiceDate.Value > now)
                    {
                        continue;
                    }

                    var quantity = Math.Max(soldPlan.Quantity, 1);
                    var durationId = billing.RecurringDurationId > 0 ? billing.RecurringDurationId : soldPlan.RecurringDurationId;
                    var duration = scope.Repository<RecurringDurations>().GetById(durationId);
                    var months = duration != null && duration.Months > 0 ? duration.Months : 1;
                    var prices = scope.Repository<ItemBillingDetails>().FirstOrDefault(d => d.SourceItemId == soldPlan.PlanId && d.SellableItemTypeId == 1 && !d.IsDeleted);
                    if (prices != null && prices.SetupPrice > 0 && !scope.Repository<InvoiceItems>().FindBy(i => i.SourceItemId == soldPlan.SoldPlanId && i.InvoiceItemType == ItemSetup).Any())
                    {
                        AddItem(scope, soldPlan, ItemSetup, "Setup price for " + soldPlan.PlanName, prices.SetupPrice, quantity, billing.SetupDiscount, 0, 0, billing.NextInvoiceDate.Value, billing.NextInvoiceDate.Value, apiUserId);
                        added++;
                    }
                    while (billing.RecurringPrice > 0 && billing.NextInvoiceDate.Value <= now)
                    {
                        var from = billing.NextInvoiceDate.Value;
                        AddItem(scope, soldPlan, ItemRecurring, "Recurring charges for " + soldPlan.PlanName, billing.RecurringPrice / quantity, quantity,
                            billing.RecurringDiscount, months, durationId, from, from.AddMonths(months), apiUserId);
                        billing.NextInvoiceDate = from.AddMonths(months);
                        added++;
                    }
                    scope.Repository<SoldPlanBillingDetail>().Update(billing);
                }
                scope.Commit();
            }

            return string.Format(CultureInfo.InvariantCulture, "{0} invoice items generated.", added);
        }

        /// <summary>
        /// Gathers each user's unbilled items into an invoice of today, with the taxes of the owner that bills the
        /// user, and settles it from what the user has paid in advance. An API user other than 0 (a timer run)
        /// invoices only its own users.
        /// </summary>
        public string GenerateTodayInvoices(int apiUserId)
        {
            var generated = 0;
            using (var scope = new UnitOfWorkScope())
            {
                var groups = scope.Repository<InvoiceItems>()
                    .FindBy(i => !i.InvoiceId.HasValue && !i.IsDeleted && i.InvoiceItemStatus == ItemUnbilled && (apiUserId == 0 || i.OwnerId == apiUserId))
                    .GroupBy(i => new { i.UserId, i.OwnerId }).ToList();
                foreach (var group in groups)
                {
                    var items = group.ToList();
                    var invoice = AddInvoice(scope, group.Key.UserId, group.Key.OwnerId, items.First().Username, null, items, apiUserId);
                    PaymentTransaction.AdjustInvoiceItems(scope, group.Key.UserId, apiUserId);
                    generated++;
                }
                scope.Commit();
            }

            return string.Format(CultureInfo.InvariantCulture, "{0} invoices generated.", generated);
        }

        /// <summary>
        /// An invoice the owner writes itself: one item for each item given (name, period and price), or, with
        /// none, one item of the invoice amount; the owner's taxes apply. It is settled from what the user has
        /// paid in advance.
        /// </summary>
        public ManualInvoiceDto ManualInvoice(ManualInvoiceDto invoiceDto)
        {
            var now = DateTime.UtcNow;
            using (var scope = new UnitOfWorkScope())
            {
                var user = scope.Repository<User>().GetById(invoiceDto.UserId);
                if (user == null)
                {
                    invoiceDto.IsSuccess = false;
                    invoiceDto.Message = "The user does not exist.";
                    return invoiceDto;
                }

                var details = invoiceDto.ItemDetail != null && invoiceDto.ItemDetail.Count > 0
                    ? invoiceDto.ItemDetail
                    : new List<ManualInvoiceDetailDto>
                    {
                        new ManualInvoiceDetailDto
                        {
                            ItemName = invoiceDto.Description,
                            ItemPrice = invoiceDto.InvoiceAmount.ToString(CultureInfo.InvariantCulture),
                            FromDate = invoiceDto.InvoiceDate == default(DateTime) ? now : invoiceDto.InvoiceDate,
                            ToDate = invoiceDto.InvoiceDate == default(DateTime) ? now : invoiceDto.InvoiceDate
                        }
                    };
                var items = details.Select(d =>
                {
                    var price = decimal.Parse(d.ItemPrice ?? "0", NumberStyles.Number, CultureInfo.InvariantCulture);
                    return new InvoiceItems
                    {
                        UserId = user.UserId,
                        Username = user.UserName,
                        OwnerId = invoiceDto.OwnerId,
                        SourceItemName = d.ItemName,
                        Description = d.ItemName,
                        Quantity = 1,
                        UnitPrice = price,
                        SubAmount = price,
                        Amount = price,
                        TotalAmount = price,
                        FromDate = d.FromDate,
                        ToDate = d.ToDate,
                        InvoiceItemType = ItemManual,
                        InvoiceItemStatus = ItemUnbilled,
                        DateAdded = now,
                        DateUpdated = now,
                        AddedBy = invoiceDto.ApiUserId
                    };
                }).ToList();
                items.ForEach(i => scope.Repository<InvoiceItems>().Insert(i));

                var invoice = AddInvoice(scope, user.UserId, invoiceDto.OwnerId, user.UserName, invoiceDto.Description, items, invoiceDto.ApiUserId);
                PaymentTransaction.AdjustInvoiceItems(scope, user.UserId, invoiceDto.ApiUserId);
                scope.Commit();

                invoiceDto.InvoiceId = invoice.InvoiceId;
                invoiceDto.UserName = user.UserName;
                invoiceDto.SubAmount = invoice.ItemAmount;
                invoiceDto.TaxAmount = invoice.TaxAmount;
                invoiceDto.NetTotalAmount = invoice.NetTotalAmount;
                invoiceDto.InvoiceDate = invoice.DateAdded ?? now;
                invoiceDto.AddedBy = invoiceDto.ApiUserId;
                invoiceDto.TaxRules = scope.Repository<InvoiceTaxDetails>().FindBy(t => t.InvoiceId == invoice.InvoiceId).Select(t => new InvoiceTaxDetailsDto
                {
                    InvoiceId = t.InvoiceId,
                    TaxRuleId = t.TaxRuleId,
                    TaxRuleName = t.TaxRuleName,
                    TaxRate = t.TaxRate,
                    IsSuccess = true
                }).ToList();
                invoiceDto.IsSuccess = true;
                return invoiceDto;
            }
        }

        #endregion

        #region Invoice items

        /// <summary>
        /// The user's items, of one status ("unbilled", "billed", "cancelled") when it is given.
        /// </summary>
        public InvoiceItemsDto GetInvoiceItems(int userId, string inviceItemstatus = "")
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var items = scope.Repository<InvoiceItems>()
                    .FindBy(i => i.UserId == userId && !i.IsDeleted && (string.IsNullOrEmpty(inviceItemstatus) || i.InvoiceItemStatus == inviceItemstatus))
                    .OrderBy(i => i.InvoiceItemId).Select(ToDto).ToList();
                return new InvoiceItemsDto { InvoiceDetails = items, TotalRecords = items.Count, IsSuccess = true };
            }
        }

        /// <summary>
        /// The items of the user that no invoice holds yet, one page of them when a page size is given.
        /// </summary>
        public InvoiceItemsDto GetUserUnbilledInvoiceItems(InvoiceItemSearchDto invoiceItemSearchDto)
        {
            var items = GetInvoiceItems(invoiceItemSearchDto.UserId, ItemUnbilled);
            var all = items.InvoiceDetails;
            items.InvoiceDetails = Page(all, invoiceItemSearchDto.CurrentPage, invoiceItemSearchDto.PageSize).ToList();
            items.TotalRecords = all.Count;
            return items;
        }

        /// <summary>
        /// Prices the usage items that their meters have measured but not priced (their charge is the usage
        /// measured), so that the next invoice bills them; answers how many were priced. An API user other than 0
        /// prices only the items of its own users.
        /// </summary>
        public string GenerateUsageBasedInvoiceItem(int apiUserId)
        {
            var priced = 0;
            using (var scope = new UnitOfWorkScope())
            {
                var items = scope.Repository<InvoiceItems>().FindBy(i => !i.InvoiceId.HasValue && !i.IsDeleted && i.InvoiceItemType == ItemUsage
                    && i.InvoiceItemStatus == ItemUnbilled && i.Amount == 0 && i.UsageAmount > 0 && (apiUserId == 0 || i.OwnerId == apiUserId)).ToList();
                foreach (var item in items)
                {
                    item.SubAmount = item.UsageAmount;
                    item.Amount = item.UsageAmount - item.Discount;
                    item.TotalAmount = item.Amount;
                    item.DateUpdated = DateTime.UtcNow;
                    scope.Repository<InvoiceItems>().Update(item);
                    priced++;
                }
                scope.Commit();
            }

            return string.Format(CultureInfo.InvariantCulture, "{0} usage based invoice items priced.", priced);
        }

        /// <summary>
        /// The users that have unbilled items sold by the owner the criteria name (its UserId), with the sum of
        /// those items, by name.
        /// </summary>
        public UnbilledUsersDto GetUnbilledUsers(InvoiceItemSearchDto invoiceItemSearchDto)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var users = scope.Repository<InvoiceItems>()
                    .FindBy(i => !i.InvoiceId.HasValue && !i.IsDeleted && i.InvoiceItemStatus == ItemUnbilled
                                 && (invoiceItemSearchDto.UserId == 0 || i.OwnerId == invoiceItemSearchDto.UserId))
                    .GroupBy(i => i.UserId)
                    .Select(g => new UnbilledUserDto
                    {
                        UserId = g.Key,
                        UserName = g.First().Username,
                        Amount = g.Sum(i => i.Amount),
                        AmountInPayerCurrency = g.Sum(i => i.Amount),
                        IsSuccess = true
                    })
                    .OrderBy(u => u.UserName).ToList();
                return new UnbilledUsersDto
                {
                    UnbilledUsers = Page(users, invoiceItemSearchDto.CurrentPage, invoiceItemSearchDto.PageSize).ToList(),
                    TotalRecords = users.Count,
                    IsSuccess = true
                };
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Writes an invoice of today holding the items (each gets its tax and total and is billed), with the
        /// taxes of the owner when the owner charges tax (its rules of no country and of the user's), in the owner's decimal precision.
        /// </summary>
        private static Invoice AddInvoice(UnitOfWorkScope scope, int userId, int ownerId, string userName, string description, IList<InvoiceItems> items, int apiUserId)
        {
            var now = DateTime.UtcNow;
            var config = BillingConfigTransaction.FindBillingConfig(scope, ownerId);
            var precision = config != null && config.DecimalPrecision > 0 ? config.DecimalPrecision : 2;
            var country = scope.Repository<UserProfile>().FirstOrDefault(p => p.UserId == userId)?.Country ?? 0;
            var taxRules = config != null && config.TaxEnabled
                ? scope.Repository<TaxRule>().FindBy(t => t.OwnerId == ownerId && !t.IsDisabled && ((t.Country ?? 0) == 0 || t.Country == country)).ToList()
                : new List<TaxRule>();
            var taxRate = taxRules.Sum(t => t.TaxRate);

            var invoice = new Invoice
            {
                UserId = userId,
                OwnerId = ownerId,
                UserName = userName,
                Description = description ?? string.Join(", ", items.Select(i => i.SourceItemName).Where(n => !string.IsNullOrEmpty(n)).Distinct()),
                FromDate = items.Min(i => i.FromDate),
                ToDate = items.Max(i => i.ToDate),
                DateAdded = now,
                DateUpdated = now,
                DateModified = now,
                AddedBy = apiUserId,
                InvoiceStatus = StatusDue,
                InvoiceStatusId = StatusId(StatusDue)
            };
            scope.Repository<Invoice>().Insert(invoice);

            foreach (var item in items)
            {
                item.Amount = Round(item.Amount, precision);
                item.TaxAmount = Round(item.Amount * taxRate / 100m, precision);
                item.VatAmount = item.TaxAmount;
                item.TotalAmount = item.Amount + item.TaxAmount;
                item.NetAmount = item.TotalAmount;
                item.InvoiceId = invoice.InvoiceId;
                item.InvoiceItemStatus = ItemBilled;
                item.DateUpdated = now;
                scope.Repository<InvoiceItems>().Update(item);
            }
            foreach (var taxRule in taxRules)
            {
                scope.Repository<InvoiceTaxDetails>().Insert(new InvoiceTaxDetails
                {
                    InvoiceId = invoice.InvoiceId,
                    TaxRuleId = taxRule.TaxRuleId,
                    TaxRuleName = taxRule.TaxRuleName,
                    TaxRate = taxRule.TaxRate
                });
            }

            invoice.ItemAmount = items.Sum(i => i.Amount);
            invoice.TaxAmount = items.Sum(i => i.TaxAmount);
            invoice.ItemTaxAmount = invoice.TaxAmount;
            invoice.NetTotalAmount = invoice.ItemAmount + invoice.TaxAmount;
            scope.Repository<Invoice>().Update(invoice);
            return invoice;
        }

        /// <summary>
        /// An unbilled item of a sold plan: its price for the quantity, less the discount (a percentage).
        /// </summary>
        private static void AddItem(UnitOfWorkScope scope, SoldPlan soldPlan, string type, string description, decimal unitPrice, int quantity,
            decimal discountPercent, int months, int durationId, DateTime from, DateTime to, int apiUserId)
        {
            var subAmount = unitPrice * quantity;
            var discount = subAmount * discountPercent / 100m;
            scope.Repository<InvoiceItems>().Insert(new InvoiceItems
            {
                UserId = soldPlan.UserId,
                Username = soldPlan.UserName,
                OwnerId = soldPlan.OwnerId,
                SourceItemId = soldPlan.SoldPlanId,
                SourceItemName = soldPlan.PlanName,
                Description = description,
                Quantity = quantity,
                UnitPrice = unitPrice,
                Months = months,
                RecurringDurationId = durationId,
                FromDate = from,
                ToDate = to,
                SubAmount = subAmount,
                Discount = discount,
                Amount = subAmount - discount,
                TotalAmount = subAmount - discount,
                InvoiceItemType = type,
                InvoiceItemStatus = ItemUnbilled,
                DateAdded = DateTime.UtcNow,
                DateUpdated = DateTime.UtcNow,
                AddedBy = apiUserId
            });
        }

        internal static void SetStatus(UnitOfWorkScope scope, Invoice invoice, string status, int updatedBy)
        {
            invoice.InvoiceStatus = status;
            invoice.InvoiceStatusId = StatusId(status);
            invoice.UpdatedBy = updatedBy;
            invoice.ModifiedBy = updatedBy;
            invoice.DateUpdated = DateTime.UtcNow;
            invoice.DateModified = invoice.DateUpdated;
            scope.Repository<Invoice>().Update(invoice);
        }

        private static decimal Round(decimal amount, int precision)
        {
            return Math.Round(amount, precision, MidpointRounding.AwayFromZero);
        }

        private static IEnumerable<T> Page<T>(IList<T> list, int currentPage, int pageSize)
        {
            return pageSize > 0 ? list.Skip(Math.Max(currentPage - 1, 0) * pageSize).Take(pageSize) : list;
        }

        /// <summary>
        /// The user as an invoice names it (payer or payee): its name and e-mail address.
        /// </summary>
        private static UserProfileDto Profile(UnitOfWorkScope scope, int userId)
        {
            var user = scope.Repository<User>().GetById(userId);
            return user == null ? null : new UserProfileDto
            {
                UserId = user.UserId,
                FirstName = string.IsNullOrEmpty(user.FullName) ? user.UserName : user.FullName,
                EmailAddress = user.EmailAddress,
                IsSuccess = true
            };
        }

        private static InvoiceDetailDto ToDto(InvoiceItems item)
        {
            return new InvoiceDetailDto
            {
                InvoiceDetailId = item.InvoiceItemId,
                Amount = item.Amount,
                SubAmount = item.SubAmount,
                TaxAmount = item.TaxAmount,
                Discount = item.Discount,
                DiscountNotes = item.DiscountNotes,
                Quantity = item.Quantity,
                UnitPrice = item.UnitPrice,
                Months = item.Months,
                RecurringDurationId = item.RecurringDurationId,
                IsPromotional = item.IsPromotional,
                FromDate = item.FromDate ?? default(DateTime),
                ToDate = item.ToDate ?? default(DateTime),
                SourceItemId = item.SourceItemId,
                SourceItemName = item.SourceItemName,
                DetailXml = item.DetailXml,
                IsDeleted = item.IsDeleted,
                InvoiceItemStatus = item.InvoiceItemStatus,
                InvoiceItemType = item.InvoiceItemType,
                IsSuccess = true
            };
        }

        #endregion
    }
}
