using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.Report;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Serves billing figures for an owner or a user, computed from the invoices, their items, the payments and the
    /// sold plans; and the billing report filters users keep (billingfilterreport). Every read opens its own
    /// read-only scope, except AddBillingReportFilter, which opens a writable one.
    /// </summary>
    public class BillingReportTransaction : TransactionBase, IBillingReportTransaction
    {
        /// <summary>
        /// A line for each user: the one the search names, or the users of the owner it names (all users when it
        /// names neither), by name: their sold plans, invoices, payments, balance, credit limit and what is unbilled,
        /// paid and due; one page of them when a page size is given.
        /// </summary>
        public BillingReportsDto GetBillingReport(BillingReportSearchDto billingReportSearch)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var users = scope.Repository<User>().FindBy(u => !u.IsDeleted
                    && (billingReportSearch.UserId == 0 || u.UserId == billingReportSearch.UserId)
                    && (billingReportSearch.OwnerId == 0 || u.OwnerId == billingReportSearch.OwnerId)
                    && (string.IsNullOrEmpty(billingReportSearch.UserName) || (u.UserName ?? string.Empty).IndexOf(billingReportSearch.UserName, StringComparison.OrdinalIgnoreCase) >= 0))
                    .OrderBy(u => u.UserName).ToList();
                var data = Data.Read(scope);
                var page = billingReportSearch.PageSize > 0
                    ? users.Skip(Math.Max(billingReportSearch.CurrentPage - 1, 0) * billingReportSearch.PageSize).Take(billingReportSearch.PageSize)
                    : users;
                return new BillingReportsDto
                {
                    BillingReports = page.Select(u =>
                    {
                        var invoices = data.Invoices.Where(i => i.UserId == u.UserId).ToList();
                        var paid = data.Payments.Where(p => p.UserId == u.UserId).Sum(p => p.AmountToPay);
                        return new BillingReportDto
                        {
                            UserId = u.UserId,
                            UserName = u.UserName,
                            TotalSoldPlans = data.SoldPlans.Count(p => p.UserId == u.UserId),
                            TotalInvoices = invoices.Count,
                            Balance = paid - data.Items.Where(i => i.UserId == u.UserId).Sum(i => i.AmontAdjuestedInPayerCurrency ?? 0),
                            TotalPaymentsReceived = paid,
                            CreditLimit = data.UserConfigs.Where(c => c.UserId == u.UserId).Select(c => c.CreditLimit).FirstOrDefault(),
                            TotalInvoiceAmounts = invoices.Where(i => i.InvoiceStatus != InvoiceTransaction.StatusCancelled).Sum(i => i.NetTotalAmount),
                            TotalUnbilledAmount = data.Items.Where(i => i.UserId == u.UserId && !i.InvoiceId.HasValue && i.InvoiceItemStatus == InvoiceTransaction.ItemUnbilled).Sum(i => i.Amount),
                            TotalPaidInvoicesAmount = invoices.Where(i => i.InvoiceStatus == InvoiceTransaction.StatusPaid).Sum(i => i.NetTotalAmount),
                            TotalDueInvoicesAmount = invoices.Where(Open).Sum(i => OpenAmount(data, i)),
                            IsSuccess = true
                        };
                    }).ToList(),
                    TotalRecords = users.Count,
                    IsSuccess = true
                };
            }
        }

        /// <summary>
        /// The counts and amounts of the invoices the owner issued, by status.
        /// </summary>
        public InvoiceStatsDto GetOwnerInvoiceStats(int ownerId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return InvoiceStats(scope.Repository<Invoice>().FindBy(i => i.OwnerId == ownerId && !i.IsDeleted).ToList());
            }
        }

        /// <summary>
        /// The counts and amounts of the invoices the user was billed, by status.
        /// </summary>
        public InvoiceStatsDto GetUserInvoiceStats(int userId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return InvoiceStats(scope.Repository<Invoice>().FindBy(i => i.UserId == userId && !i.IsDeleted).ToList());
            }
        }

        /// <summary>
        /// What the owner earns: its invoices (count, amount and taxes, cancelled ones aside), what is still due on
        /// them, the payments its users made and the plans it sold with their recurring prices.
        /// </summary>
        public IncomeStatsDto GetOwnerIncomeStats(int ownerId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var data = Data.Read(scope);
                var invoices = data.Invoices.Where(i => i.OwnerId == ownerId && i.InvoiceStatus != InvoiceTransaction.StatusCancelled).ToList();
                var soldPlans = data.SoldPlans.Where(p => p.OwnerId == ownerId && p.IsDisabled != true).ToList();
                return new IncomeStatsDto
                {
                    TotalInvoiceAmounts = invoices.Count,
                    TotalRevenue = invoices.Sum(i => i.NetTotalAmount),
                    IncomeDue = invoices.Where(Open).Sum(i => OpenAmount(data, i)),
                    TotalPaymentsReceived = data.Payments.Where(p => p.OwnerId == ownerId).Sum(p => p.AmountToPay),
                    TotalSubscriptionsCount = soldPlans.Count,
                    TotalSubscriptionsAmount = soldPlans.Sum(p => RecurringPrice(data, p)),
                    TotalTaxes = invoices.Sum(i => i.TaxAmount),
                    IsSuccess = true
                };
            }
        }

        /// <summary>
        /// The user's funds: what it was invoiced (and the taxes), what of its payments it spent on invoices and
        /// what remains, and the plans it holds with their recurring prices.
        /// </summary>
        public FundsStatsDto GetUserFundsStats(int userId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var data = Data.Read(scope);
                var invoices = data.Invoices.Where(i => i.UserId == userId && i.InvoiceStatus != InvoiceTransaction.StatusCancelled).ToList();
                var paid = data.Payments.Where(p => p.UserId == userId).Sum(p => p.AmountToPay);
                var consumed = data.Items.Where(i => i.UserId == userId).Sum(i => i.AmontAdjuestedInPayerCurrency ?? 0);
                var soldPlans = data.SoldPlans.Where(p => p.UserId == userId && p.IsDisabled != true).ToList();
                return new FundsStatsDto
                {
                    TotalInvoiceAmounts = invoices.Sum(i => i.NetTotalAmount),
                    ConsumedFunds = consumed,
                    RemainingFunds = paid - consumed,
                    TotalTaxes = invoices.Sum(i => i.TaxAmount),
                    TotalPaymentsDone = paid,
                    TotalSubscriptionsCount = soldPlans.Count,
                    TotalSubscriptionsAmount = soldPlans.Sum(p => RecurringPrice(data, p)),
                    IsSuccess = true
                };
            }
        }

        /// <summary>
        /// The factor by which the user's owner converts its prices into what its default gateway charges (the
        /// gateway's multiplier), for machine pricing, licensing and transactions alike; 1 when the owner has no
        /// default gateway.
        /// </summary>
        public UsersMultiplierDto GetUsersMultiplier(int userId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var user = scope.Repository<User>().GetById(userId);
                var gateway = user == null ? null : scope.Repository<UserGateway>().FirstOrDefault(g => g.OwnerId == user.OwnerId && g.IsDefault);
                var multiplier = gateway != null && gateway.Multiplier > 0 ? gateway.Multiplier : 1;
                return new UsersMultiplierDto
                {
                    machinePricingMultiplier = multiplier,
                    licensingMultiplier = multiplier,
                    transactionMultiplier = multiplier,
                    IsSuccess = user != null
                };
            }
        }

        /// <summary>
        /// What the owner's users owe it and paid it: the open items of its invoices (their amount and taxes), the
        /// recurring prices of the plans it sold, the payments it received, all it invoiced, and what its users have
        /// paid and not yet spent.
        /// </summary>
        public OwnerbillingStatsTowardChildsDto GetOwnerbillingStats(int ownerId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var data = Data.Read(scope);
                var invoices = data.Invoices.Where(i => i.OwnerId == ownerId && i.InvoiceStatus != InvoiceTransaction.StatusCancelled).ToList();
                var open = data.Items.Where(i => i.OwnerId == ownerId && i.InvoiceId.HasValue && invoices.Any(v => v.InvoiceId == i.InvoiceId && Open(v))
                                                 && (i.AmontAdjuestedInPayerCurrency ?? 0) < i.TotalAmount).ToList();
                var users = data.Users.Where(u => u.OwnerId == ownerId).Select(u => u.UserId).ToList();
                return new OwnerbillingStatsTowardChildsDto
                {
                    TotalRecievableItems = open.Count,
                    TotalRecievableAmount = open.Sum(i => i.TotalAmount - (i.AmontAdjuestedInPayerCurrency ?? 0)),
                    TotalTaxesOnRecievableAmount = open.Sum(i => i.TaxAmount),
                    TotalSoldSubscriptionsAmount = data.SoldPlans.Where(p => p.OwnerId == ownerId && p.IsDisabled != true).Sum(p => RecurringPrice(data, p)),
                    TotalReceipts = data.Payments.Where(p => p.OwnerId == ownerId).Sum(p => p.AmountToPay),
                    TotalSalesAmount = invoices.Sum(i => i.NetTotalAmount),
                    CustomersWalletAmount = users.Sum(u => Math.Max(Balance(data, u), 0)),
                    IsSuccess = true
                };
            }
        }

        /// <summary>
        /// What the user owes its owner and paid: the open items of its invoices (their amount and taxes), the
        /// recurring prices of the plans it holds, its payments, all it was invoiced, what it has paid and not yet
        /// spent, and what is not yet billed.
        /// </summary>
        public UserbillingStatsTowardOwnerDto GetUserbillingStats(int userId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var data = Data.Read(scope);
                var invoices = data.Invoices.Where(i => i.UserId == userId && i.InvoiceStatus != InvoiceTransaction.StatusCancelled).ToList();
                var open = data.Items.Where(i => i.UserId == userId && i.InvoiceId.HasValue && invoices.Any(v => v.InvoiceId == i.InvoiceId && Open(v))
                                                 && (i.AmontAdjuestedInPayerCurrency ?? 0) < i.TotalAmount).ToList();
                return new UserbillingStatsTowardOwnerDto
                {
                    TotalPayableItems = open.Count,
                    TotalPayableAmount = open.Sum(i => i.TotalAmount - (i.AmontAdjuestedInPayerCurrency ?? 0)),
                    TotalTaxesOnPayableAmount = open.Sum(i => i.TaxAmount),
                    TotalPurchasedSubscriptionsAmount = data.SoldPlans.Where(p => p.UserId == userId && p.IsDisabled != true).Sum(p => RecurringPrice(data, p)),
                    TotalPayments = data.Payments.Where(p => p.UserId == userId).Sum(p => p.AmountToPay),
                    TotalPurchasedAmount = invoices.Sum(i => i.NetTotalAmount),
                    WalletAmount = Balance(data, userId),
                    TotalUnbilledAmount = data.Items.Where(i => i.UserId == userId && !i.InvoiceId.HasValue && i.InvoiceItemStatus == InvoiceTransaction.ItemUnbilled).Sum(i => i.Amount),
                    IsSuccess = true
                };
            }
        }

        /// <summary>
        /// The owner's (or, with a user given, the user's) income: the amounts of its invoices (cancelled ones
        /// aside) by day of the last ReportDays days (30 unless given), by week ("weekly") or by month ("monthly").
        /// </summary>
        public BiilingStatsReportDto GetIncomeStats(BillingStatsSearchDto billingStatsSearchDto)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var amounts = scope.Repository<Invoice>().FindBy(i => !i.IsDeleted && i.InvoiceStatus != InvoiceTransaction.StatusCancelled
                        && (billingStatsSearchDto.UserId == 0 ? i.OwnerId == billingStatsSearchDto.OwnerId : i.UserId == billingStatsSearchDto.UserId))
                    .Select(i => new KeyValuePair<DateTime, decimal>(i.DateAdded ?? i.DateUpdated, i.NetTotalAmount));
                return DurationWise(billingStatsSearchDto, amounts);
            }
        }

        /// <summary>
        /// The money the owner (or, with a user given, the user) received: its users' payments, by day, week or month
        /// as for the income.
        /// </summary>
        public BiilingStatsReportDto GetCashFlowStats(BillingStatsSearchDto billingStatsSearchDto)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var amounts = scope.Repository<Payment>().FindBy(p => p.IsDeleted == 0
                        && (billingStatsSearchDto.UserId == 0 ? p.OwnerId == billingStatsSearchDto.OwnerId : p.UserId == billingStatsSearchDto.UserId))
                    .Select(p => new KeyValuePair<DateTime, decimal>(p.DateAdded, p.AmountToPay));
                return DurationWise(billingStatsSearchDto, amounts);
            }
        }

        /// <summary>
        /// The billing report filters a user keeps (all users' when none is given), of one group when it is given,
        /// in their display order; one page of them when a page size is given.
        /// </summary>
        public BillingFilterReportsDto GetUserBillingFilterReports(BillingFilterReportSearchDto searchDto)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var reports = scope.Repository<BillingFilterReport>().FindBy(r => (searchDto.UserId == 0 || r.UserId == searchDto.UserId)
                        && (searchDto.BillingReportGroupId == 0 || r.BillingReportGroupId == searchDto.BillingReportGroupId))
                    .OrderBy(r => r.DisplayIndex).ThenBy(r => r.BillingFilterReportId).ToList();
                var page = searchDto.PageSize > 0
                    ? reports.Skip(Math.Max(searchDto.CurrentPage - 1, 0) * searchDto.PageSize).Take(searchDto.PageSize)
                    : reports;
                return new BillingFilterReportsDto { BillingFilterReports = page.Select(ToDto).ToList(), TotalRecords = reports.Count, IsSuccess = true };
            }
        }

        /// <summary>
        /// Keeps a billing report filter for its user: a new one (no id) is added at the end of its group, an
        /// existing one is written.
        /// </summary>
        public BillingFilterReportDto AddBillingReportFilter(BillingFilterReportDto userBillingReportDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<BillingFilterReport>();
                var report = userBillingReportDto.BillingFilterReportId > 0 ? repository.GetById(userBillingReportDto.BillingFilterReportId) : null;
                if (report == null)
                {
                    report = new BillingFilterReport
                    {
                        UserId = userBillingReportDto.UserId,
                        BillingReportGroupId = userBillingReportDto.BillingReportGroupId,
                        DisplayIndex = repository.FindBy(r => r.UserId == userBillingReportDto.UserId && r.BillingReportGroupId == userBillingReportDto.BillingReportGroupId).Count() + 1
                    };
                }
                report.UserName = userBillingReportDto.UserName;
                report.ReportName = userBillingReportDto.ReportName;
                report.DisplayName = userBillingReportDto.DisplayName;
                report.ReportDescription = userBillingReportDto.ReportDescription;
                report.FilterUrl = userBillingReportDto.FilterUrl;
                report.ReportUrl = userBillingReportDto.ReportUrl;
                report.IsDefault = userBillingReportDto.IsDefault;
                if (report.BillingFilterReportId == 0)
                {
                    repository.Insert(report);
                }
                else
                {
                    repository.Update(report);
                }
                scope.Commit();
                return ToDto(report);
            }
        }

        /// <summary>
        /// The billing report filter; null when there is none.
        /// </summary>
        public BillingFilterReportDto GetBillingReportFilterDetail(int reportId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var report = scope.Repository<BillingFilterReport>().GetById(reportId);
                return report == null ? null : ToDto(report);
            }
        }

        #region Helpers

        /// <summary>
        /// The rows the figures are computed from, read once.
        /// </summary>
        private class Data
        {
            public List<User> Users;
            public List<Invoice> Invoices;
            public List<InvoiceItems> Items;
            public List<Payment> Payments;
            public List<SoldPlan> SoldPlans;
            public List<SoldPlanBillingDetail> SoldPlanBilling;
            public List<UserBillingConfig> UserConfigs;

            public static Data Read(UnitOfWorkScope scope)
            {
                return new Data
                {
                    Users = scope.Repository<User>().FindBy(u => !u.IsDeleted).ToList(),
                    Invoices = scope.Repository<Invoice>().FindBy(i => !i.IsDeleted).ToList(),
                    Items = scope.Repository<InvoiceItems>().FindBy(i => !i.IsDeleted).ToList(),
                    Payments = scope.Repository<Payment>().FindBy(p => p.IsDeleted == 0).ToList(),
                    SoldPlans = scope.Repository<SoldPlan>().GetAll().ToList(),
                    SoldPlanBilling = scope.Repository<SoldPlanBillingDetail>().GetAll().ToList(),
                    UserConfigs = scope.Repository<UserBillingConfig>().GetAll().ToList()
                };
            }
        }

        private static bool Open(Invoice invoice)
        {
            return invoice.InvoiceStatus == InvoiceTransaction.StatusDue || invoice.InvoiceStatus == InvoiceTransaction.StatusPartiallyPaid;
        }

        /// <summary>
        /// What is still to be paid on the invoice.
        /// </summary>
        private static decimal OpenAmount(Data data, Invoice invoice)
        {
            return invoice.NetTotalAmount - data.Items.Where(i => i.InvoiceId == invoice.InvoiceId).Sum(i => i.AmontAdjuestedInPayerCurrency ?? 0);
        }

        private static decimal Balance(Data data, int userId)
        {
            return data.Payments.Where(p => p.UserId == userId).Sum(p => p.AmountToPay)
                   - data.Items.Where(i => i.UserId == userId).Sum(i => i.AmontAdjuestedInPayerCurrency ?? 0);
        }

        private static decimal RecurringPrice(Data data, SoldPlan soldPlan)
        {
            var billing = data.SoldPlanBilling.FirstOrDefault(b => b.SoldPlanId == soldPlan.SoldPlanId);
            return billing == null ? 0 : billing.RecurringPrice * Math.Max(soldPlan.Quantity, 1);
        }

        private static InvoiceStatsDto InvoiceStats(IList<Invoice> invoices)
        {
            Func<string, IEnumerable<Invoice>> of = status => invoices.Where(i => i.InvoiceStatus == status);
            return new InvoiceStatsDto
            {
                TotalInvoices = invoices.Count,
                TotalInvoiceAmounts = invoices.Sum(i => i.NetTotalAmount),
                TotalDueInvoices = of(InvoiceTransaction.StatusDue).Count(),
                TotalDueInvoicesAmount = of(InvoiceTransaction.StatusDue).Sum(i => i.NetTotalAmount),
                TotalPaidInvoices = of(InvoiceTransaction.StatusPaid).Count(),
                TotalPaidInvoicesAmount = of(InvoiceTransaction.StatusPaid).Sum(i => i.NetTotalAmount),
                TotalPartiallyPaidInvoices = of(InvoiceTransaction.StatusPartiallyPaid).Count(),
                TotalPartiallyPaidInvoicesAmount = of(InvoiceTransaction.StatusPartiallyPaid).Sum(i => i.NetTotalAmount),
                TotalCancelledInvoices = of(InvoiceTransaction.StatusCancelled).Count(),
                TotalCancelledInvoicesAmount = of(InvoiceTransaction.StatusCancelled).Sum(i => i.NetTotalAmount),
                TotalChargedBackInvoices = of(InvoiceTransaction.StatusChargeBack).Count(),
                TotalChargedBackInvoicesAmount = of(InvoiceTransaction.StatusChargeBack).Sum(i => i.NetTotalAmount),
                IsSuccess = true
            };
        }

        /// <summary>
        /// Sums the amounts by period: each of the last ReportDays days (30 unless given) as "yyyy-MM-dd", each
        /// week ("weekly", by its Monday) or each month ("monthly", "yyyy-MM") of the last twelve; periods with
        /// nothing show 0.
        /// </summary>
        private static BiilingStatsReportDto DurationWise(BillingStatsSearchDto search, IEnumerable<KeyValuePair<DateTime, decimal>> amounts)
        {
            var today = DateTime.UtcNow.Date;
            Func<DateTime, DateTime> period;
            string format;
            List<DateTime> periods;
            if (string.Equals(search.Duration, "monthly", StringComparison.OrdinalIgnoreCase))
            {
                period = d => new DateTime(d.Year, d.Month, 1);
                format = "yyyy-MM";
                periods = Enumerable.Range(0, 12).Select(m => period(today).AddMonths(m - 11)).ToList();
            }
            else if (string.Equals(search.Duration, "weekly", StringComparison.OrdinalIgnoreCase))
            {
                period = d => d.Date.AddDays(-(((int)d.DayOfWeek + 6) % 7));
                format = "yyyy-MM-dd";
                periods = Enumerable.Range(0, 12).Select(w => period(today).AddDays(7 * (w - 11))).ToList();
            }
            else
            {
                var days = search.ReportDays > 0 ? search.ReportDays : 30;
                period = d => d.Date;
                format = "yyyy-MM-dd";
                periods = Enumerable.Range(0, days).Select(d => today.AddDays(d - days + 1)).ToList();
            }

            var sums = amounts.GroupBy(a => period(a.Key)).ToDictionary(g => g.Key, g => g.Sum(a => a.Value));
            return new BiilingStatsReportDto
            {
                BillingStatsReport = new List<BiilingStatsDurationWiseDto>
                {
                    new BiilingStatsDurationWiseDto
                    {
                        UserId = search.UserId,
                        BiilingStats = periods.Select(p => new BiilingStateDurationDto
                        {
                            DateText = p.ToString(format, CultureInfo.InvariantCulture),
                            Amount = sums.TryGetValue(p, out var sum) ? sum : 0
                        }).ToList(),
                        IsSuccess = true
                    }
                },
                IsSuccess = true
            };
        }

        private static BillingFilterReportDto ToDto(BillingFilterReport report)
        {
            return new BillingFilterReportDto
            {
                BillingFilterReportId = report.BillingFilterReportId,
                UserId = report.UserId,
                BillingReportGroupId = report.BillingReportGroupId,
                UserName = report.UserName,
                ReportName = report.ReportName,
                DisplayName = report.DisplayName,
                ReportDescription = report.ReportDescription,
                FilterUrl = report.FilterUrl,
                ReportUrl = report.ReportUrl,
                DisplayIndex = report.DisplayIndex,
                IsDefault = report.IsDefault,
                IsSuccess = true
            };
        }

        #endregion
    }
}
