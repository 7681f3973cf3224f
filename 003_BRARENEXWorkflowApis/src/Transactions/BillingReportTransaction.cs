/*
 * Builds billing dashboards and reports for owners and users by reading accounts, machines and
 * dependent-user links from HCOContext, billing reports and filter mappings from HCBilling, and
 * invoices, payments and sold plans through repositories. Public methods open a scope, and the
 * private helpers in the Helpers region read through UnitOfWorkScope.Current, so they rely on a
 * scope that their caller or they themselves have opened. Usage figures sum the cores, RAM and
 * storage of machines added since a cutoff. Invoice figures count and sum reports by status.
 * Filter reports give each dependent user's share of the total cost as a percentage. Cash flow
 * stats come from a stored procedure and are walked one hour, day or month at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Npgsql;
using System.Data;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.Iaas;
using BRARENEX.Workflow.Apis.Models.Report;
using Newtonsoft.Json;
using NLog;
using BRARENEX.Common.Constants;
using BRARENEX.Workflow.Apis.Extensions;
using BRARENEX.Workflow.Apis.Models;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Declares no fields. Each method works only from its arguments, the clock and the database,
    /// so the public calls do not depend on one another or on call order.
    /// </summary>
    public class BillingReportTransaction : TransactionBase, IBillingReportTransaction
    {
        /// <summary>
        /// Fills the owner view when OwnerId is nonzero and the user view when UserId is nonzero.
        /// If both are set, the user branch runs second and overwrites every field the owner branch
        /// set. If both are zero, the result holds only a fresh MachineTypeDto.
        /// </summary>
        public BillingReportsDto GetBillingReport(BillingReportSearchDto billingReportSearch)
        {
            var billingReportByOwnerDto = new BillingReportsDto();
            billingReportByOwnerDto.MachineType = new MachineTypeDto();
            if (billingReportSearch.OwnerId != 0)
            {
                billingReportByOwnerDto.MachineType.MachineTypeByMachine = null;
                // Passing a null scope makes each helper open and dispose its own read-only scope.
                billingReportByOwnerDto.MachineType.MachineTypeByOwner = GetMachineTypeCountWithOwnerId(null, billingReportSearch.OwnerId);
                billingReportByOwnerDto.BillingReportByOwner = GetOwnerBillingReport(null, billingReportSearch.OwnerId);
                billingReportByOwnerDto.BillingReportByUser = null;
            }
            if (billingReportSearch.UserId != 0)
            {
                billingReportByOwnerDto.MachineType.MachineTypeByMachine = GetMachineTypeCountWithUserId(null, billingReportSearch.UserId);
                billingReportByOwnerDto.MachineType.MachineTypeByOwner = null;
                billingReportByOwnerDto.BillingReportByUser = GetUserBillingReport(null, billingReportSearch.UserId);
                billingReportByOwnerDto.BillingReportByOwner = null;
            }
            return billingReportByOwnerDto;
        }

        /// <summary>
        /// Loads the owner into a list so that the helper can check membership. If no owner has the
        /// id, the helper returns an empty InvoiceStatsDto. Here -1 selects every report id, null
        /// selects every user, and the cutoff is the current UTC time.
        /// </summary>
        public InvoiceStatsDto GetOwnerInvoiceStats(int ownerId)
        {
            using (var scope = DbContextScopeFactory.CreateReadOnly())
            {
                var owners = scope.DbContexts.Get<HCOContext>().Owners.Where(x => x.Id == ownerId).ToList();
                return GenerateOwnerInvoiceChildStats(-1, ownerId, null, DateTime.UtcNow, owners);
            }
        }

        /// <summary>
        /// Mirrors GetOwnerInvoiceStats for a user. Only reports billed to this user up to now
        /// count, from any owner.
        /// </summary>
        public InvoiceStatsDto GetUserInvoiceStats(int userId)
        {
            using (var scope = DbContextScopeFactory.CreateReadOnly())
            {
                var users = scope.DbContexts.Get<HCOContext>().Users.Where(x => x.Id == userId).ToList();
                return GenerateUserInvoiceChildStats(-1, userId, null, DateTime.UtcNow, users);
            }
        }

        /// <summary>
        /// Combines the owner's open reports, each carrying its outstanding balance as parent, with
        /// a count of the owner's billing reports for every invoice status.
        /// </summary>
        public IncomeStatsDto GetOwnerIncomeStats(int ownerId)
        {
            var incomeStatsDto = new IncomeStatsDto();
            using (var scope = DbContextScopeFactory.CreateReadOnly())
            {
                var owners = scope.DbContexts.Get<HCOContext>().Owners.Where(x => x.Id == ownerId).ToList();
                // The owner must exist. FirstOrDefault returns null on an empty list, and reading
                // Billing from it would then throw. An owner without a Billing record counts as 0
                // outstanding.
                var outstandingAmount = owners.FirstOrDefault().Billing == null ? 0 : owners.FirstOrDefault().Billing.Outstanding;
                incomeStatsDto.BillingReports = GenerateOutstandingAmount(-1, ownerId, null, DateTime.Now, owners, outstandingAmount);
                // One InvoiceStatusDto is produced per BillingInvoiceStatus value, including
                // statuses with a count of 0, so the list length matches the enum.
                var billingInvocieStatus = CommonHelper.GetEnumList<BillingInvoiceStatus>();
                var billingReports = scope.DbContexts.Get<HCBilling>().BillingReports.Where(x => x.OwnerID == ownerId).ToList();
                // Every entry carries the same two dates. NextInvoiceDate is the first day of the
                // next UTC month, and December rolls over to January 1 of the next year.
                // BillingDueDays is the whole days from now to midnight at the start of the
                // month's last day. For example, at 15:00 on the 10th of a 30-day month the gap is
                // 19 days 9 hours, and .Days truncates that to 19.
                incomeStatsDto.InvoiceStatus = billingInvocieStatus.Select(x => new InvoiceStatusDto
                {
                    InvoiceStatusId = x,
                    InvoiceCount = billingReports.Count(y => y.InvoiceStatus == x),
                    InvoiceStatusName = CommonHelper.GetEnumDescriptionByValue(typeof(BillingInvoiceStatus), x),
                    NextInvoiceDate = DateTime.UtcNow.Month == 12 ? new DateTime(DateTime.UtcNow.Year + 1, 1, 1) : new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month + 1, 1),
                    BillingDueDays = (new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, DateTime.DaysInMonth(DateTime.UtcNow.Year, DateTime.UtcNow.Month)) - DateTime.UtcNow).Days
                }).ToList();
            }
            return incomeStatsDto;
        }

        /// <summary>
        /// AvailableFunds is the user's wallet balance. The volume reservation sums BillingAmount
        /// over subscription machines on the user's site and on the sites of the accounts it owns.
        /// The used volume and both storage figures are set to 0.
        /// </summary>
        public FundsStatsDto GetUserFundsStats(int userId)
        {
            var fundsStatsDto = new FundsStatsDto();
            using (var scope = DbContextScopeFactory.CreateReadOnly())
            {
                var users = scope.DbContexts.Get<HCOContext>().Users.Where(x => x.Id == userId).ToList();
                // The user must exist, because FirstOrDefault on an empty list yields null. A
                // missing Billing record reads as 0.
                fundsStatsDto.AvailableFunds = users.FirstOrDefault().Billing == null ? 0 : users.FirstOrDefault().Billing.Balance;
                // This helper reads UnitOfWorkScope.Current, which here is the scope opened just
                // above.
                var userSiteIds = UsersAsocciatedWithOwner(userId);
                var machines = scope.DbContexts.Get<HCOContext>().Machines.Where(x => userSiteIds.Contains(x.SiteID)).ToList();
                fundsStatsDto.InMachineVolume.Reserved = machines.Where(x => x.IsSubscription).Sum(x => x.BillingAmount);
                fundsStatsDto.InMachineVolume.Used = 0;
                fundsStatsDto.InMachineStorage.Reserved = 0;
                fundsStatsDto.InMachineStorage.Used = 0;
            }
            return fundsStatsDto;
        }

        /// <summary>
        /// Reports the owner's own machine usage and each child partner's usage for two trailing
        /// windows, the last hour and the last 30 minutes. It then reports receivables, sales,
        /// receipts and customer wallets, all from one read-only scope.
        /// </summary>
        public OwnerbillingStatsTowardChildsDto GetOwnerbillingStats(int ownerId)
        {
            var dtNow = DateTime.UtcNow;
            // Despite the variable names, both cutoffs lie in the past: now minus one hour and now
            // minus 30 minutes. Machines whose DateAdded is at or after the cutoff count.
            var dtNextHour = dtNow.AddHours(-1);
            var dtNextHalfHour = dtNow.AddMinutes(-30);
            var ownerStatsTowardChild = new OwnerbillingStatsTowardChildsDto();
            using (var scope = DbContextScopeFactory.CreateReadOnly())
            {
                //last one hour
                var owners = scope.DbContexts.Get<HCOContext>().Owners.Where(x => x.Id == ownerId).ToList();
                // The first argument (-1) and the null user leave every child account in toadIds.
                // PartnerSelfStats covers only machines on the owner's own site.
                var partnerOwnerStats = GenerateOwnerStats(-1, ownerId, null, dtNextHour, owners);
                ownerStatsTowardChild.HourStats.PartnerSelfStats.CpuCores = partnerOwnerStats.totalCoresUsage;
                ownerStatsTowardChild.HourStats.PartnerSelfStats.Ram = partnerOwnerStats.totalRamUsage;
                ownerStatsTowardChild.HourStats.PartnerSelfStats.StorageAllocationGb = partnerOwnerStats.totalStorageAllocationUsage;
                // One PartnerUsageStatsDto is added per account the owner owns, excluding the
                // owner itself. A child with no machines added in the window still gets an entry
                // with zeros.
                foreach (var toadId in partnerOwnerStats.toadIds)
                {
                    var totalOwnerStatsWithChild = GetOwnerBillingStats(owners, dtNextHour, toadId);
                    ownerStatsTowardChild.HourStats.ChildPartners.Add(totalOwnerStatsWithChild);
                }
                //last 30 minutes
                var partnerOwnerStatsLastMinutes = GenerateOwnerStats(-1, ownerId, null, dtNextHalfHour, owners);
                ownerStatsTowardChild.HalfHourStats.PartnerSelfStats.CpuCores = partnerOwnerStatsLastMinutes.totalCoresUsage;
                ownerStatsTowardChild.HalfHourStats.PartnerSelfStats.Ram = partnerOwnerStatsLastMinutes.totalRamUsage;
                ownerStatsTowardChild.HalfHourStats.PartnerSelfStats.StorageAllocationGb = partnerOwnerStatsLastMinutes.totalStorageAllocationUsage;
                foreach (var toadId in partnerOwnerStatsLastMinutes.toadIds)
                {
                    var totalOwnerStatsWithChild = GetOwnerBillingStats(owners, dtNextHalfHour, toadId);
                    ownerStatsTowardChild.HalfHourStats.ChildPartners.Add(totalOwnerStatsWithChild);
                }
                // what its users owe it on open invoices (and the taxes on that), were sold and billed, paid and hold
                var invoices = scope.Repository<Invoice>().FindBy(x => x.OwnerId == ownerId && !x.IsDeleted).ToList();
                // An invoice counts as open when its status is due or partially paid. Cancelled,
                // paid and any other statuses are left out of the receivable count and taxes.
                var open = invoices.Where(x => x.InvoiceStatus == InvoiceTransaction.StatusDue || x.InvoiceStatus == InvoiceTransaction.StatusPartiallyPaid).ToList();
                ownerStatsTowardChild.TotalRecievableItems = open.Count;
                // The receivable amount comes from the owner's own Billing.Outstanding, not from
                // the open invoices listed above. It is 0 when the owner has no Billing record or
                // is not found.
                ownerStatsTowardChild.TotalRecievableAmount = owners.Select(x => x.Billing == null ? 0 : x.Billing.Outstanding).FirstOrDefault();
                ownerStatsTowardChild.TotalTaxesOnRecievableAmount = open.Sum(x => x.TaxAmount);
                // Keeps plans whose IsDisabled is anything but true. Each plan then costs one
                // GetById lookup keyed by SoldPlanId, and a plan with no billing detail adds 0.
                ownerStatsTowardChild.TotalSoldSubscriptionsAmount = scope.Repository<SoldPlan>().FindBy(x => x.OwnerId == ownerId && x.IsDisabled != true).ToList()
                    .Sum(x => scope.Repository<SoldPlanBillingDetail>().GetById(x.SoldPlanId)?.RecurringPrice ?? 0);
                // Sales cover every non-deleted invoice that is not cancelled, open or paid,
                // summed by NetTotalAmount, so they include the open amounts counted above.
                ownerStatsTowardChild.TotalSalesAmount = invoices.Where(x => x.InvoiceStatus != InvoiceTransaction.StatusCancelled).Sum(x => x.NetTotalAmount);
                // Counts only payments whose IsDeleted flag is 0, summing AmountToPay.
                ownerStatsTowardChild.TotalReceipts = scope.Repository<Payment>().FindBy(x => x.OwnerId == ownerId && x.IsDeleted == 0).Sum(x => x.AmountToPay);
                // Sums the wallet balances of users whose OwnerID is this owner, skipping the row
                // whose id equals the owner id. Users without a Billing record add 0.
                ownerStatsTowardChild.CustomersWalletAmount = scope.DbContexts.Get<HCOContext>().Users.Where(x => x.OwnerID == ownerId && x.Id != ownerId).ToList()
                    .Sum(x => x.Billing == null ? 0 : x.Billing.Balance);
            }
            return ownerStatsTowardChild;
        }

        /// <summary>
        /// The user-side counterpart of GetOwnerbillingStats. Partners here are the users listed as
        /// depending on this user, not accounts it owns. The money figures are what the user owes,
        /// has bought, has paid, holds and has not yet been billed.
        /// </summary>
        public UserbillingStatsTowardOwnerDto GetUserbillingStats(int userId)
        {
            var dtNow = DateTime.UtcNow;
            // As in the owner method, these cutoffs lie one hour and 30 minutes before now.
            var dtNextHour = dtNow.AddHours(-1);
            var dtNextHalfHour = dtNow.AddMinutes(-30);
            var userStatsTowardChild = new UserbillingStatsTowardOwnerDto();
            using (var scope = DbContextScopeFactory.CreateReadOnly())
            {
                //last one hour
                var users = scope.DbContexts.Get<HCOContext>().Users.Where(x => x.Id == userId).ToList();
                var partnerUserStats = GenerateUserStats(-1, userId, null, dtNextHour, users);
                userStatsTowardChild.HourStats.UserSelfStats.CpuCores = partnerUserStats.totalCoresUsage;
                userStatsTowardChild.HourStats.UserSelfStats.Ram = partnerUserStats.totalRamUsage;
                userStatsTowardChild.HourStats.UserSelfStats.StorageAllocationGb = partnerUserStats.totalStorageAllocationUsage;
                foreach (var toadId in partnerUserStats.toadIds)
                {
                    var totalUserStatsWithChild = GetUserBillingStats(users, dtNextHour, toadId);
                    userStatsTowardChild.HourStats.UserPartners.Add(totalUserStatsWithChild);
                }
                //last 30 minutes
                var partnerUserStatsLastMinutes = GenerateUserStats(-1, userId, null, dtNextHalfHour, users);
                userStatsTowardChild.HalfHourStats.UserSelfStats.CpuCores = partnerUserStatsLastMinutes.totalCoresUsage;
                userStatsTowardChild.HalfHourStats.UserSelfStats.Ram = partnerUserStatsLastMinutes.totalRamUsage;
                userStatsTowardChild.HalfHourStats.UserSelfStats.StorageAllocationGb = partnerUserStatsLastMinutes.totalStorageAllocationUsage;
                foreach (var toadId in partnerUserStatsLastMinutes.toadIds)
                {
                    var totalUserStatsWithChild = GetUserBillingStats(users, dtNextHalfHour, toadId);
                    userStatsTowardChild.HalfHourStats.UserPartners.Add(totalUserStatsWithChild);
                }
                // what it owes on open invoices (and the taxes on them), was sold and billed, paid, holds and is not billed yet
                var invoices = scope.Repository<Invoice>().FindBy(x => x.UserId == userId && !x.IsDeleted).ToList();
                // Keeps only invoice ids, which later link line items and taxes to the open
                // invoices. Contains on this list is a linear scan for each item.
                var open = invoices.Where(x => x.InvoiceStatus == InvoiceTransaction.StatusDue || x.InvoiceStatus == InvoiceTransaction.StatusPartiallyPaid).Select(x => x.InvoiceId).ToList();
                var items = scope.Repository<InvoiceItems>().FindBy(x => x.UserId == userId && !x.IsDeleted).ToList();
                userStatsTowardChild.TotalPayableItems = open.Count;
                // Each item on an open invoice adds its TotalAmount minus any amount already
                // adjusted in the payer's currency, with null counted as 0. For example, an item
                // of 100 with 30 adjusted adds 70. Items without an invoice id are skipped here.
                userStatsTowardChild.TotalPayableAmount = items.Where(x => x.InvoiceId.HasValue && open.Contains(x.InvoiceId.Value)).Sum(x => x.TotalAmount - (x.AmontAdjuestedInPayerCurrency ?? 0));
                // Takes taxes from the invoice rows whose ids are open, so each open invoice's
                // TaxAmount counts once.
                userStatsTowardChild.TotalTaxesOnPayableAmount = invoices.Where(x => open.Contains(x.InvoiceId)).Sum(x => x.TaxAmount);
                userStatsTowardChild.TotalPurchasedSubscriptionsAmount = scope.Repository<SoldPlan>().FindBy(x => x.UserId == userId && x.IsDisabled != true).ToList()
                    .Sum(x => scope.Repository<SoldPlanBillingDetail>().GetById(x.SoldPlanId)?.RecurringPrice ?? 0);
                userStatsTowardChild.TotalPurchasedAmount = invoices.Where(x => x.InvoiceStatus != InvoiceTransaction.StatusCancelled).Sum(x => x.NetTotalAmount);
                userStatsTowardChild.TotalPayments = scope.Repository<Payment>().FindBy(x => x.UserId == userId && x.IsDeleted == 0).Sum(x => x.AmountToPay);
                // A user with no Billing record, or no user at all, yields 0 because
                // FirstOrDefault over an empty projection gives the default.
                userStatsTowardChild.WalletAmount = users.Select(x => x.Billing == null ? 0 : x.Billing.Balance).FirstOrDefault();
                // Unbilled means that the item has no invoice id and its status equals
                // ItemUnbilled. It sums Amount, unlike the payable figure, which uses TotalAmount.
                userStatsTowardChild.TotalUnbilledAmount = items.Where(x => !x.InvoiceId.HasValue && x.InvoiceItemStatus == InvoiceTransaction.ItemUnbilled).Sum(x => x.Amount);
            }
            return userStatsTowardChild;
        }

        /// <summary>
        /// Produces one tile per requested billing id. Each tile covers a window that reaches 4 × 8
        /// = 32 units back from now: hours when ToDuration is Hour, days for every other value,
        /// Month included.
        /// </summary>
        public BiilingStatsReportDto GetIncomeStats(BillingStatsSearchDto billingStatsSearchDto)
        {
            var statsTiles = new BiilingStatsReportDto();
            if (billingStatsSearchDto.ToDuration == BillingStatsDuration.Hour)
            {
                statsTiles.BillingStates = billingStatsSearchDto.BillingIds.Select(x => new BiilingStateDurationDto
                {
                    BillingId = x,
                    BillingStatsDurationWiseData = GetBillingStatsDurationWiseData(billingStatsSearchDto.OwnerId, x, 4, 8, DateTime.UtcNow, BillingStatsDuration.Hour)
                }).ToList();
            }
            else
            {
                statsTiles.BillingStates = billingStatsSearchDto.BillingIds.Select(x => new BiilingStateDurationDto
                {
                    BillingId = x,
                    BillingStatsDurationWiseData = GetBillingStatsDurationWiseData(billingStatsSearchDto.OwnerId, x, 4, 8, DateTime.UtcNow, BillingStatsDuration.Date)
                }).ToList();
            }
            return statsTiles;
        }

        /// <summary>
        /// Turns the stored procedure's per-period income rows into one tile per billing id by
        /// walking from the start date to the end date a period at a time. Each step replaces the
        /// tile's data, so a tile ends up holding the values of the last period walked.
        /// </summary>
        public BiilingStatsReportDto GetCashFlowStats(BillingStatsSearchDto billingStatsSearchDto)
        {
            using (var scope = DbContextScopeFactory.CreateReadOnly())
            {
                // .Date drops the time of day, so both bounds start at midnight even in Hour mode.
                var toDateWithHourMinute = billingStatsSearchDto.ToDateWithTime?.Date;
                var fromDateWithHourMin = billingStatsSearchDto.FromDateWithTime?.Date;
                // When no start is given, both bounds become yesterday's UTC midnight and any
                // ToDateWithTime is ignored, leaving a single starting point.
                if (billingStatsSearchDto.FromDateWithTime == null)
                {
                    toDateWithHourMinute = DateTime.UtcNow.Date.AddDays(-1);
                    fromDateWithHourMin = DateTime.UtcNow.Date.AddDays(-1);
                }
                var billingIds = billingStatsSearchDto.BillingIds;
                var statsTiles = new BiilingStatsReportDto();
                // The ids are passed as one comma-joined string, for example 3 and 7 become "3,7".
                // The rows are projected into an anonymous type so that the Hour regrouping below
                // can reassign queryResult with the same shape.
                var queryResult = scope.DbContexts.Get<HCBilling>().Database.SqlQuery<BiilingStatsDurationWiseDto>(
                                        "Sp_GetIncomeWithBillingIds @OwnerId, @BillingIds, @FromDate, @ToDate, @DurationType", new NpgsqlParameter[]{
                                            new NpgsqlParameter("@OwnerId",  billingStatsSearchDto.OwnerId),
                                            new NpgsqlParameter("@BillingIds",  string.Join(",", billingIds)),
                                            new NpgsqlParameter("@FromDate",  fromDateWithHourMin),
                                            new NpgsqlParameter("@ToDate", toDateWithHourMinute),
                                            new NpgsqlParameter("@DurationType",  billingStatsSearchDto.ToDuration.ToString())
                                        }).
                                        Select(y => new
                                        {
                                            Date = y.Date,
                                            BillingId = y.BillingId,
                                            BillingAmount = y.BillingAmount,
                                            BillingName = y.BillingName
                                        }).ToList();

                if (billingStatsSearchDto.ToDuration == BillingStatsDuration.Hour)
                {
                    // The key is hour and day of the month only. Rows sharing both are merged even
                    // if they differ in month, year or billing id, and the merged row keeps the
                    // first row's date, id and name with the summed amount.
                    queryResult = queryResult.GroupBy(x => new { x.Date.Hour, x.Date.Day }).Select(group => new
                    {
                        Date = group.FirstOrDefault().Date,
                        BillingId = group.FirstOrDefault().BillingId,
                        BillingAmount = group.Sum(y => y.BillingAmount),
                        BillingName = group.FirstOrDefault().BillingName,
                    }).ToList();
                }

                // Holds the start so that each billing id restarts its walk from the same point.
                var startDateWithHourMin = fromDateWithHourMin;
                foreach (var billingId in billingIds)
                {
                    fromDateWithHourMin = startDateWithHourMin;
                    List<BillingReports> invoiceDetail;
                    // The final x.BillingId == billingId makes the -1 test no wider, so only this
                    // id's rows between the bounds (inclusive) are kept. They keep the order the
                    // query returned, and the walk below relies on that order.
                    invoiceDetail = queryResult.Where(x =>
                    (billingId == -1 || x.BillingId == billingId)
                     && (fromDateWithHourMin == null || x.Date >= fromDateWithHourMin) && (x.Date <= toDateWithHourMinute)
                    && x.BillingId == billingId).Select(x => new BillingReports
                    {
                        TotalCost = x.BillingAmount,
                        Id = x.BillingId,
                        Name = x.BillingName,
                        BillingAmount = x.BillingAmount,
                        ToBeInvoicedDate = x.Date,
                    }).ToList();
                    // An id with no rows gets no tile at all.
                    if (invoiceDetail.Count == 0)
                        continue;
                    // Points at the next unmatched row. It moves on only when that row's month and
                    // day equal the cursor's.
                    int billingReportIndex = 0;
                    while (fromDateWithHourMin <= toDateWithHourMinute)
                    {
                        BillingReports invoiceChildStats = new BillingReports();
                        // Once the rows run out, a fresh empty BillingReports is compared instead.
                        if (invoiceDetail.Count > billingReportIndex)
                        {
                            invoiceChildStats = invoiceDetail[billingReportIndex];
                        }
                        // The comparison ignores year and time of day. In Hour mode this means a
                        // row matches the first cursor hour of its day, and each later row is
                        // compared with the next hour.
                        if (invoiceChildStats.ToBeInvoicedDate.Month == fromDateWithHourMin.Value.Date.Month
                            && invoiceChildStats.ToBeInvoicedDate.Day == fromDateWithHourMin.Value.Date.Day
                            )
                        {
                            billingReportIndex++;
                        }
                        else
                        {
                            // An unmatched period gets zero amounts, its own cursor date, and Id
                            // -100, which marks it as a gap for the branch below.
                            invoiceChildStats = new BillingReports
                            {
                                TotalCost = 0,
                                BillingAmount = 0,
                                ToBeInvoicedDate = fromDateWithHourMin.Value,
                                Id = -100
                            };
                        }

                        var billingState = new BiilingStateDurationDto();
                        // The first period walked for an id creates its tile. Every later period
                        // falls through to the else branch and replaces the tile's
                        // BillingStatsDurationWiseData.
                        if (statsTiles.BillingStates.Where(z => z.BillingId == billingId).Count() == 0)
                        {
                            billingState = new BiilingStateDurationDto();

                            billingState.BillingId = billingId;
                            billingState.BillingStatsDurationWiseData = new BiilingStatsDurationWiseDto
                            {
                                TotalHits = Convert.ToInt32(invoiceChildStats.TotalCost),
                                Initial = Convert.ToInt32(invoiceChildStats.BillingAmount),
                                ParentInvoice = new BillingReports { TotalCost = Convert.ToInt32(invoiceChildStats.BillingAmount) }
                            };

                            // All three durations assign the same date. For any other ToDuration
                            // the Date stays unset.
                            if (billingStatsSearchDto.ToDuration == BillingStatsDuration.Hour)
                            {
                                billingState.BillingStatsDurationWiseData.Date = invoiceChildStats.ParentInvoice != null ?
                                    invoiceChildStats.ParentInvoice.ToBeInvoicedDate : invoiceChildStats.ToBeInvoicedDate;
                            }
                            else if (billingStatsSearchDto.ToDuration == BillingStatsDuration.Date)
                            {
                                billingState.BillingStatsDurationWiseData.Date = invoiceChildStats.ParentInvoice != null ?
                                    invoiceChildStats.ParentInvoice.ToBeInvoicedDate : invoiceChildStats.ToBeInvoicedDate;
                            }
                            else if (billingStatsSearchDto.ToDuration == BillingStatsDuration.Month)
                            {
                                billingState.BillingStatsDurationWiseData.Date = invoiceChildStats.ParentInvoice != null ?
                                    invoiceChildStats.ParentInvoice.ToBeInvoicedDate : invoiceChildStats.ToBeInvoicedDate;
                            }
                            statsTiles.BillingStates.Add(billingState);
                        }
                        else
                        {
                            // Applies to gap periods that fall on midnight. That is every gap in
                            // Date and Month mode, since the cursor starts at midnight and moves
                            // by whole days or months, and only the 00:00 step in Hour mode.
                            if (fromDateWithHourMin.Value.Hour == 0 && fromDateWithHourMin.Value.Minute == 0
                                 && invoiceChildStats.Id == -100)
                            {
                                // Resets the gap's TotalCost from its parent's BillingAmount when
                                // it has a parent. Otherwise it keeps its own cost rounded to an
                                // int, which is 0 for a gap built above.
                                invoiceChildStats.TotalCost = invoiceChildStats.ParentInvoice != null ?
                                    invoiceChildStats.ParentInvoice.BillingAmount : Convert.ToInt32(invoiceChildStats.TotalCost);

                                // The chained assignment stores the new DTO in the tile and also
                                // in bill, so setting bill.Date below changes the tile.
                                var bill = statsTiles.BillingStates.Where(z => z.BillingId == billingId).FirstOrDefault().BillingStatsDurationWiseData
                                   = new BiilingStatsDurationWiseDto
                                   {
                                       TotalHits = Convert.ToInt32(invoiceChildStats.ParentInvoice != null ?
                                                    invoiceChildStats.ParentInvoice.TotalCost : invoiceChildStats.TotalCost),
                                       Initial = Convert.ToInt32(invoiceChildStats.BillingAmount),
                                       Day = invoiceChildStats.ToBeInvoicedDate.Day,
                                       Date = invoiceChildStats.ToBeInvoicedDate,
                                       ParentInvoice = new BillingReports { TotalCost = Convert.ToInt32(invoiceChildStats.TotalCost) }
                                   };
                                if (billingStatsSearchDto.ToDuration == BillingStatsDuration.Hour)
                                {
                                    bill.Date = invoiceChildStats.ParentInvoice != null ?
                                    invoiceChildStats.ParentInvoice.ToBeInvoicedDate : invoiceChildStats.ToBeInvoicedDate;
                                }
                                else if (billingStatsSearchDto.ToDuration == BillingStatsDuration.Date)
                                {
                                    bill.Date = invoiceChildStats.ParentInvoice != null ?
                                    invoiceChildStats.ParentInvoice.ToBeInvoicedDate : invoiceChildStats.ToBeInvoicedDate;
                                }
                                else if (billingStatsSearchDto.ToDuration == BillingStatsDuration.Month)
                                {
                                    bill.Date = invoiceChildStats.ParentInvoice != null ?
                                    invoiceChildStats.ParentInvoice.ToBeInvoicedDate : invoiceChildStats.ToBeInvoicedDate;
                                }
                            }
                            else
                            {
                                // Matched rows and non-midnight gaps. Initial prefers the parent's
                                // BillingAmount, and Date is set afterwards by the branches below
                                // rather than in the initializer.
                                statsTiles.BillingStates.Where(z => z.BillingId == billingId).FirstOrDefault().BillingStatsDurationWiseData
                                    = new BiilingStatsDurationWiseDto
                                    {
                                        TotalHits = Convert.ToInt32(invoiceChildStats.ParentInvoice != null ?
                                                    invoiceChildStats.ParentInvoice.TotalCost : invoiceChildStats.TotalCost),
                                        Initial = Convert.ToInt32(invoiceChildStats.ParentInvoice != null ?
                                                    invoiceChildStats.ParentInvoice.BillingAmount : invoiceChildStats.BillingAmount),
                                        Day = invoiceChildStats.ToBeInvoicedDate.Day,
                                        ParentInvoice = new BillingReports { TotalCost = Convert.ToInt32(invoiceChildStats.BillingAmount) },
                                    };
                                if (billingStatsSearchDto.ToDuration == BillingStatsDuration.Hour)
                                {
                                    statsTiles.BillingStates.Where(z => z.BillingId == billingId).FirstOrDefault().BillingStatsDurationWiseData.Date = invoiceChildStats.ParentInvoice != null ?
                                            invoiceChildStats.ParentInvoice.ToBeInvoicedDate : invoiceChildStats.ToBeInvoicedDate;
                                }
                                else if (billingStatsSearchDto.ToDuration == BillingStatsDuration.Date)
                                {
                                    statsTiles.BillingStates.Where(z => z.BillingId == billingId).FirstOrDefault().BillingStatsDurationWiseData.Date = invoiceChildStats.ParentInvoice != null ?
                                            invoiceChildStats.ParentInvoice.ToBeInvoicedDate : invoiceChildStats.ToBeInvoicedDate;
                                }
                                else if (billingStatsSearchDto.ToDuration == BillingStatsDuration.Month)
                                {
                                    statsTiles.BillingStates.Where(z => z.BillingId == billingId).FirstOrDefault().BillingStatsDurationWiseData.Date = invoiceChildStats.ParentInvoice != null ?
                                            invoiceChildStats.ParentInvoice.ToBeInvoicedDate : invoiceChildStats.ToBeInvoicedDate;
                                }
                            }
                        }

                        // ToDuration must be Hour, Date or Month here. Any other value leaves the
                        // cursor where it is, and the while loop never ends. Month steps use
                        // AddMonths, which clamps to the month's last day, so a start on the 31st
                        // moves to the 30th in a 30-day month and stays on that day afterwards.
                        if (billingStatsSearchDto.ToDuration == BillingStatsDuration.Hour)
                        {
                            fromDateWithHourMin = fromDateWithHourMin.Value.AddHours(1);
                        }
                        else if (billingStatsSearchDto.ToDuration == BillingStatsDuration.Date)
                        {
                            fromDateWithHourMin = fromDateWithHourMin.Value.AddDays(1);
                        }
                        else if (billingStatsSearchDto.ToDuration == BillingStatsDuration.Month)
                        {
                            fromDateWithHourMin = fromDateWithHourMin.Value.AddMonths(1);
                        }

                    }
                }
                return statsTiles;
            }
        }

        /// <summary>
        /// Sums the BillingAmount of the given reports into TotalHits and takes the owner's wallet
        /// balance as Initial and as the parent's TotalCost. Both are rounded to an int, halves to
        /// even.
        /// </summary>
        private BiilingStatsDurationWiseDto GetBillingStatsDurationWiseData(BillingStatsSearchDurationWiseDto searchDurationWise)
        {
            var hcOAccount = searchDurationWise.HCPAccounts.Where(z => z.Id == searchDurationWise.OwnerId).FirstOrDefault();
            // An owner that is not in HCPAccounts, or has no Billing record, starts from 0.
            var initial = hcOAccount != null && hcOAccount.Billing != null ? hcOAccount?.Billing?.Balance : 0;
            return new BiilingStatsDurationWiseDto
            {
                TotalHits = Convert.ToInt32(searchDurationWise.HCPBillingReports.Sum(x => x.BillingAmount)),
                Initial = Convert.ToInt32(initial),
                ParentInvoice = new BillingReports
                {
                    TotalCost = Convert.ToInt32(initial)
                }
            };
        }

        /// <summary>
        /// Returns the machine pricing multiplier from the user and the licensing and transaction
        /// multipliers from its owner. All three are set only when both the user and its owner
        /// exist and are not deleted; otherwise the DTO keeps its defaults.
        /// </summary>
        public UsersMultiplierDto GetUsersMultiplier(int userId)
        {

            using (var scope = DbContextScopeFactory.CreateReadOnly())
            {
                var usersMultipiler = new UsersMultiplierDto();
                var user = scope.DbContexts.Get<HCOContext>().Users.Where(x => x.Id == userId && !x.IsDeleted).ToList().FirstOrDefault();
                if (user != null)
                {
                    var owner = scope.DbContexts.Get<HCOContext>().Owners.Where(x => x.Id == user.OwnerID && !x.IsDeleted).ToList().FirstOrDefault();
                    if (owner != null)
                    {
                        usersMultipiler.machinePricingMultiplier = user.MachinePricingMultiplier;
                        usersMultipiler.licensingMultiplier = owner.LicensingMultiplier;
                        usersMultipiler.transactionMultiplier = owner.TransactionMultiplier;

                    }
                }
                return usersMultipiler;
            }
        }

        /// <summary>
        /// Lists a page of billing reports (all reports when UserId is 0) with their filter
        /// mappings. It then fills each filter's dependent users with their share of the user's
        /// billing cost: the current share over all reports, and the next share over reports due
        /// within a month.
        /// </summary>
        public BillingFilterReportsDto GetUserBillingFilterReports(BillingFilterReportSearchDto searchDto)
        {
            using (var scope = DbContextScopeFactory.CreateReadOnly())
            {
                IEnumerable<BillingReports> totalBilling = scope.DbContexts.Get<HCBilling>().BillingReports.Where(x =>
                (searchDto.UserId == 0 || x.UserID == searchDto.UserId)
                ).ToList();
                var currentDate = DateTime.UtcNow;
                var nextMonthDate = DateTime.UtcNow.AddMonths(1);
                // Rounds the page count up. For example, 45 reports with PageSize 20 give 3 pages.
                // PageSize must be positive: 0 makes the division infinite, or NaN when there are
                // no reports.
                var totalPages = Math.Ceiling((double)totalBilling.Count() / searchDto.PageSize);
                // Loads every filter mapping once. Each report then takes the mappings whose
                // RecordId equals its ReportReferenceId.
                var filters = scope.DbContexts.Get<HCBilling>().CustomReportFilterMapping.ToList();
                // CurrentPage is zero-based and the DTOs are ordered by Id before paging. For
                // example, PageSize 20 and CurrentPage 2 skip 40 and return items 41 to 60.
                var reportedFilterDtos = totalBilling.Select(x => new BillingFilterReportDto
                {
                    Id = x.Id,
                    Name = x.Name,
                    Description = x.Description,
                    OwnerId = x.OwnerID,
                    ReportId = x.ReportReferenceId,
                    Attribute1 = x.Attribute1,
                    Attribute2 = x.Attribute2,
                    Attribute3 = x.Attribute3,
                    FilterItems = filters.Where(f => f.RecordId == x.ReportReferenceId).Select(f =>
                        new BillingFilterReportItemDto
                        {
                            NextBillingCost = 0,
                            CurrentBillingCost = 0,
                            FilterName = GetBillingFilterTypeByValue(f.CustomFilterId),
                            FilterType = f.CustomFilterId,
                        }).ToList(),
                    NextBillingCost = 0,
                    CurrentBillingCost = 0,
                }).OrderBy(x => x.Id).Skip(searchDto.PageSize * searchDto.CurrentPage).Take(searchDto.PageSize).ToList();

                // One report set for the requested user is built once and shared by every report
                // and filter on the page. BillingReportByUser is filled only when UserId is
                // nonzero, and case 1 below sums over it.
                BillingReportsDto billingReportsDto = GetBillingReport(new BillingReportSearchDto()
                {
                    UserId = searchDto.UserId
                });

                foreach (var budget in reportedFilterDtos)
                {
                    // These running totals are reset per report, not per filter. A filter's
                    // CurrentBillingCost and NextBillingCost therefore also include the shares
                    // added by earlier filters of the same report.
                    float currentBillingCost = 0;
                    float nextBillingCost = 0;

                    decimal billingReportByUserCurrentCost = 0;
                    decimal billingReportByUserNextCost = 0;


                    decimal billingReportByOwnerCurrentCost = 0;
                    decimal billingReportByOwnerNextCost = 0;
                    foreach (var filter in budget.FilterItems)
                    {
                        switch (filter.FilterType)
                        {
                            // Filter type 1 measures each dependent user against all of the
                            // requesting user's report lines.
                            case 1:
                                {
                                    if (searchDto.UserId != null)
                                    {
                                        filter.UserId = searchDto.UserId;
                                        var listOfDependentUserIds = scope.DbContexts.Get<HCOContext>().UserListOfDependentUsers.Where(x => x.UserId == searchDto.UserId).Select(x => x.DependentChildUserID).ToList();
                                        // Keeps only dependents whose ParentUserId equals their
                                        // own id.
                                        var users = scope.DbContexts.Get<HCOContext>().Users.Where(y => listOfDependentUserIds.Contains(y.Id) && y.ParentUserId == y.Id).ToList();
                                        filter.ChildUsers = users.Select(y => new BillingFilterChildUserDto
                                        {
                                            NextBillingCost = 0,
                                            CurrentBillingCost = 0,
                                            Email = y.Email,
                                            Name = y.Name,
                                            SiteId = y.SiteID,
                                            UserId = y.Id,
                                        }).ToList();
                                        //Get total cost
                                        billingReportByUserCurrentCost = Convert.ToDecimal(billingReportsDto.BillingReportByUser
                                            .Select(x => x.TotalCost).Sum());
                                        // Next cost counts the lines due between now and one month
                                        // from now, both ends inclusive.
                                        billingReportByUserNextCost = Convert.ToDecimal(billingReportsDto.BillingReportByUser
                                            .Where(x => x.DueDate >= currentDate && x.DueDate <= nextMonthDate)
                                            .Select(x => x.TotalCost).Sum());
                                        //Get current and next due date cost
                                        foreach (var childUser in filter.ChildUsers)
                                        {
                                            var totalUserCost = Convert.ToDecimal(billingReportsDto.BillingReportByUser
                                                .Where(x => x.UserId == childUser.UserId)
                                            .Select(x => x.TotalCost).Sum());
                                            var totalChildUserDueDateCost = Convert.ToDecimal(billingReportsDto.BillingReportByUser
                                                .Where(x => x.DueDate >= currentDate && x.DueDate <= nextMonthDate && x.UserId == childUser.UserId)
                                            .Select(x => x.TotalCost).Sum());
                                            //Percentage
                                            if (billingReportByUserCurrentCost != 0)
                                            {
                                                // This is the child's share as a percentage. For
                                                // example, a child total of 250 out of 1000 gives
                                                // 25.
                                                float currentUserCost = (float)((totalUserCost / billingReportByUserCurrentCost) * 100);
                                                childUser.CurrentBillingCost = currentUserCost;
                                                currentBillingCost += currentUserCost;
                                                filter.CurrentBillingCost = currentBillingCost;

                                                // The next-period share is rounded to a whole
                                                // percent, with halves going to even, so 12.5
                                                // becomes 12. It is 0 when nothing falls due in the
                                                // coming month.
                                                float nextUserCost = billingReportByUserNextCost != 0 ? Convert.ToInt32((totalChildUserDueDateCost / billingReportByUserNextCost) * 100) : 0;
                                                childUser.NextBillingCost = nextUserCost;
                                                nextBillingCost += nextUserCost;
                                                filter.NextBillingCost = nextBillingCost;
                                            }
                                            else
                                            {
                                                // With a current total of 0, each child's shares
                                                // stay 0 and the filter keeps the running totals
                                                // built so far.
                                                childUser.CurrentBillingCost = 0;
                                                currentBillingCost += 0;
                                                filter.CurrentBillingCost = currentBillingCost;

                                                childUser.NextBillingCost = 0;
                                                nextBillingCost += 0;
                                                filter.NextBillingCost = nextBillingCost;
                                            }
                                        }
                                    }
                                    break;
                                }
                            // Filter type 2 uses the same dependent users, those of
                            // searchDto.UserId, but measures them against the owner-side report
                            // lines.
                            case 2:
                                {
                                    if (searchDto.OwnerId != null)
                                    {
                                        filter.OwnerId = searchDto.OwnerId;
                                        var listOfDependentUserIds = scope.DbContexts.Get<HCOContext>().UserListOfDependentUsers.Where(x => x.UserId == searchDto.UserId).Select(x => x.DependentChildUserID).ToList();
                                        var users = scope.DbContexts.Get<HCOContext>().Users.Where(y => listOfDependentUserIds.Contains(y.Id) && y.ParentUserId == y.Id).ToList();
                                        filter.ChildUsers = users.Select(y => new BillingFilterChildUserDto
                                        {
                                            NextBillingCost = 0,
                                            CurrentBillingCost = 0,
                                            Email = y.Email,
                                            Name = y.Name,
                                            SiteId = y.SiteID,
                                            UserId = y.Id,
                                        }).ToList();
                                        //Get total cost
                                        billingReportByOwnerCurrentCost = Convert.ToDecimal(billingReportsDto.BillingReportByOwner
                                            .Select(x => x.TotalCost).Sum());
                                        billingReportByOwnerNextCost = Convert.ToDecimal(billingReportsDto.BillingReportByOwner
                                            .Where(x => x.DueDate >= currentDate && x.DueDate <= nextMonthDate)
                                            .Select(x => x.TotalCost).Sum());
                                        //Get current and next due date cost
                                        foreach (var childUser in filter.ChildUsers)
                                        {
                                            var totalUserCost = Convert.ToDecimal(billingReportsDto.BillingReportByOwner
                                                .Where(x => x.UserId == childUser.UserId)
                                            .Select(x => x.TotalCost).Sum());
                                            var totalChildUserDueDateCost = Convert.ToDecimal(billingReportsDto.BillingReportByOwner
                                                .Where(x => x.DueDate >= currentDate && x.DueDate <= nextMonthDate && x.UserId == childUser.UserId)
                                            .Select(x => x.TotalCost).Sum());
                                            //Percentage
                                            if (billingReportByOwnerCurrentCost != 0)
                                            {
                                                float currentUserCost = (float)((totalUserCost / billingReportByOwnerCurrentCost) * 100);
                                                childUser.CurrentBillingCost = currentUserCost;
                                                currentBillingCost += currentUserCost;
                                                filter.CurrentBillingCost = currentBillingCost;

                                                float nextUserCost = billingReportByOwnerNextCost != 0 ? Convert.ToInt32((totalChildUserDueDateCost / billingReportByOwnerNextCost) * 100) : 0;
                                                childUser.NextBillingCost = nextUserCost;
                                                nextBillingCost += nextUserCost;
                                                filter.NextBillingCost = nextBillingCost;
                                            }
                                            else
                                            {
                                                childUser.CurrentBillingCost = 0;
                                                currentBillingCost += 0;
                                                filter.CurrentBillingCost = currentBillingCost;

                                                childUser.NextBillingCost = 0;
                                                nextBillingCost += 0;
                                                filter.NextBillingCost = nextBillingCost;
                                            }
                                        }
                                    }
                                    break;
                                }
                            default:
                                break;
                        }
                    }
                }
                return new BillingFilterReportsDto
                {
                    BillingFilterReport = reportedFilterDtos,
                    PageSize = searchDto.PageSize,
                    CurrentPage = searchDto.CurrentPage,
                    TotalCount = totalBilling.Count(),
                    TotalPages = totalPages,
                };
            }
        }

        /// <summary>
        /// Looks for a billing report with the given ReportId for the given owner, or for any owner
        /// when OwnerId is 0. It returns null if one exists and otherwise returns the input object
        /// as given.
        /// </summary>
        public BillingFilterReportDto AddBillingReportFilter(BillingFilterReportDto userBillingReportDto)
        {
            using (var scope = DbContextScopeFactory.Create())
            {
                IEnumerable<BillingReports> billingReports = scope.DbContexts.Get<HCBilling>().BillingReports.Where(x =>
                (userBillingReportDto.OwnerId == 0 || x.OwnerID == userBillingReportDto.OwnerId)
                && x.ReportReferenceId == userBillingReportDto.ReportId).ToList();
                if (billingReports == null || billingReports.Count() > 0)
                {
                    return null;
                }
                return userBillingReportDto;
            }
        }

        /// <summary>
        /// Builds the filter view of the first billing report whose ReportReferenceId equals
        /// reportId, or returns null if there is none. The percentages follow the same rules as the
        /// list method, with the report's own UserID and OwnerID taking the place of the search
        /// ids.
        /// </summary>
        public BillingFilterReportDto GetBillingReportFilterDetail(int reportId)
        {
            using (var scope = DbContextScopeFactory.CreateReadOnly())
            {
                var billingReport = scope.DbContexts.Get<HCBilling>().BillingReports.Where(x => x.ReportReferenceId == reportId).FirstOrDefault();
                if (billingReport == null)
                    return null;

                var reportedFilterDtos = new BillingFilterReportDto
                {
                    Id = billingReport.Id,
                    Name = billingReport.Name,
                    Description = billingReport.Description,
                    OwnerId = billingReport.OwnerID,
                    ReportId = billingReport.ReportReferenceId,
                    Attribute1 = billingReport.Attribute1,
                    Attribute2 = billingReport.Attribute2,
                    Attribute3 = billingReport.Attribute3,
                    FilterItems = scope.DbContexts.Get<HCBilling>().CustomReportFilterMapping.Where(f => f.RecordId == billingReport.ReportReferenceId).ToList().Select(f =>
                        new BillingFilterReportItemDto
                        {
                            NextBillingCost = 0,
                            CurrentBillingCost = 0,
                            FilterName = GetBillingFilterTypeByValue(f.CustomFilterId),
                            FilterType = f.CustomFilterId,
                        }).ToList(),
                    NextBillingCost = 0,
                    CurrentBillingCost = 0,
                };

                // Shares are measured against the report set of the user who owns this report.
                BillingReportsDto billingReportsDto = GetBillingReport(new BillingReportSearchDto()
                {
                    UserId = billingReport.UserID
                });

                var currentDate = DateTime.UtcNow;
                var nextMonthDate = DateTime.UtcNow.AddMonths(1);
                // These totals run across all filters of this one report, so each filter's totals
                // include the shares added by filters before it.
                float currentBillingCost = 0;
                float nextBillingCost = 0;

                decimal billingReportByUserCurrentCost = 0;
                decimal billingReportByUserNextCost = 0;


                decimal billingReportByOwnerCurrentCost = 0;
                decimal billingReportByOwnerNextCost = 0;
                foreach (var filter in reportedFilterDtos.FilterItems)
                {
                    switch (filter.FilterType)
                    {
                        case 1:
                            {
                                if (billingReport.UserID != null)
                                {
                                    filter.UserId = billingReport.UserID;
                                    var listOfDependentUserIds = scope.DbContexts.Get<HCOContext>().UserListOfDependentUsers.Where(x => x.UserId == billingReport.UserID).Select(x => x.DependentChildUserID).ToList();
                                    var users = scope.DbContexts.Get<HCOContext>().Users.Where(y => listOfDependentUserIds.Contains(y.Id) && y.ParentUserId == y.Id).ToList();
                                    filter.ChildUsers = users.Select(y => new BillingFilterChildUserDto
                                    {
                                        NextBillingCost = 0,
                                        CurrentBillingCost = 0,
                                        Email = y.Email,
                                        Name = y.Name,
                                        SiteId = y.SiteID,
                                        UserId = y.Id,
                                    }).ToList();
                                    //Get total cost
                                    billingReportByUserCurrentCost = Convert.ToDecimal(billingReportsDto.BillingReportByUser
                                        .Select(x => x.TotalCost).Sum());
                                    billingReportByUserNextCost = Convert.ToDecimal(billingReportsDto.BillingReportByUser
                                        .Where(x => x.DueDate >= currentDate && x.DueDate <= nextMonthDate)
                                        .Select(x => x.TotalCost).Sum());
                                    //Get current and next due date cost
                                    foreach (var childUser in filter.ChildUsers)
                                    {
                                        var totalUserCost = Convert.ToDecimal(billingReportsDto.BillingReportByUser
                                            .Where(x => x.UserId == childUser.UserId)
                                        .Select(x => x.TotalCost).Sum());
                                        var totalChildUserDueDateCost = Convert.ToDecimal(billingReportsDto.BillingReportByUser
                                            .Where(x => x.DueDate >= currentDate && x.DueDate <= nextMonthDate && x.UserId == childUser.UserId)
                                        .Select(x => x.TotalCost).Sum());
                                        //Percentage
                                        if (billingReportByUserCurrentCost != 0)
                                        {
                                            float currentUserCost = (float)((totalUserCost / billingReportByUserCurrentCost) * 100);
                                            childUser.CurrentBillingCost = currentUserCost;
                                            currentBillingCost += currentUserCost;
                                            filter.CurrentBillingCost = currentBillingCost;

                                            float nextUserCost = billingReportByUserNextCost != 0 ? Convert.ToInt32((totalChildUserDueDateCost / billingReportByUserNextCost) * 100) : 0;
                                            childUser.NextBillingCost = nextUserCost;
                                            nextBillingCost += nextUserCost;
                                            filter.NextBillingCost = nextBillingCost;
                                        }
                                        else
                                        {
                                            childUser.CurrentBillingCost = 0;
                                            currentBillingCost += 0;
                                            filter.CurrentBillingCost = currentBillingCost;

                                            childUser.NextBillingCost = 0;
                                            nextBillingCost += 0;
                                            filter.NextBillingCost = nextBillingCost;
                                        }
                                    }
                                }
                                break;
                            }
                        case 2:
                            {
                                if (billingReport.OwnerID != null)
                                {
                                    filter.OwnerId = billingReport.OwnerID;
                                    // Filter type 2 also takes its dependents from the report's
                                    // UserID, measuring them against the owner-side lines.
                                    var listOfDependentUserIds = scope.DbContexts.Get<HCOContext>().UserListOfDependentUsers.Where(x => x.UserId == billingReport.UserID).Select(x => x.DependentChildUserID).ToList();
                                    var users = scope.DbContexts.Get<HCOContext>().Users.Where(y => listOfDependentUserIds.Contains(y.Id) && y.ParentUserId == y.Id).ToList();
                                    filter.ChildUsers = users.Select(y => new BillingFilterChildUserDto
                                    {
                                        NextBillingCost = 0,
                                        CurrentBillingCost = 0,
                                        Email = y.Email,
                                        Name = y.Name,
                                        SiteId = y.SiteID,
                                        UserId = y.Id,
                                    }).ToList();
                                    //Get total cost
                                    billingReportByOwnerCurrentCost = Convert.ToDecimal(billingReportsDto.BillingReportByOwner
                                        .Select(x => x.TotalCost).Sum());
                                    billingReportByOwnerNextCost = Convert.ToDecimal(billingReportsDto.BillingReportByOwner
                                        .Where(x => x.DueDate >= currentDate && x.DueDate <= nextMonthDate)
                                        .Select(x => x.TotalCost).Sum());
                                    //Get current and next due date cost
                                    foreach (var childUser in filter.ChildUsers)
                                    {
                                        var totalUserCost = Convert.ToDecimal(billingReportsDto.BillingReportByOwner
                                            .Where(x => x.UserId == childUser.UserId)
                                        .Select(x => x.TotalCost).Sum());
                                        var totalChildUserDueDateCost = Convert.ToDecimal(billingReportsDto.BillingReportByOwner
                                            .Where(x => x.DueDate >= currentDate && x.DueDate <= nextMonthDate && x.UserId == childUser.UserId)
                                        .Select(x => x.TotalCost).Sum());
                                        //Percentage
                                        if (billingReportByOwnerCurrentCost != 0)
                                        {
                                            float currentUserCost = (float)((totalUserCost / billingReportByOwnerCurrentCost) * 100);
                                            childUser.CurrentBillingCost = currentUserCost;
                                            currentBillingCost += currentUserCost;
                                            filter.CurrentBillingCost = currentBillingCost;

                                            float nextUserCost = billingReportByOwnerNextCost != 0 ? Convert.ToInt32((totalChildUserDueDateCost / billingReportByOwnerNextCost) * 100) : 0;
                                            childUser.NextBillingCost = nextUserCost;
                                            nextBillingCost += nextUserCost;
                                            filter.NextBillingCost = nextBillingCost;
                                        }
                                        else
                                        {
                                            childUser.CurrentBillingCost = 0;
                                            currentBillingCost += 0;
                                            filter.CurrentBillingCost = currentBillingCost;

                                            childUser.NextBillingCost = 0;
                                            nextBillingCost += 0;
                                            filter.NextBillingCost = nextBillingCost;
                                        }
                                    }
                                }
                                break;
                            }
                        default:
                            break;
                    }
                }

                return reportedFilterDtos;
            }
        }


        #region Helpers

        /// <summary>
        /// The machines of the sites of the owner's users, counted by type.
        /// </summary>
        private List<MachineTypeCountDto> GetMachineTypeCountWithOwnerId(UnitOfWorkScope scope, int ownerId)
        {
            // If the caller passes a scope, using(null) disposes nothing and the caller's scope
            // stays current. Otherwise a read-only scope is opened and then disposed on exit,
            // after the result has been read into a list.
            using (scope == null ? DbContextScopeFactory.CreateReadOnly() : null)
            {
                var context = UnitOfWorkScope.Current.DbContexts.Get<HCOContext>();
                // Takes the sites of the owner's non-deleted users and counts the machines on
                // those sites by type.
                var siteIds = context.Users.Where(x => x.OwnerID == ownerId && !x.IsDeleted).Select(x => x.SiteID).ToList();
                return MachineTypeCount(context.Machines.Where(x => siteIds.Contains(x.SiteID)));
            }
        }

        /// <summary>
        /// The machines of the user's sites and of the sites of the users it owns, counted by type.
        /// </summary>
        private List<MachineTypeCountDto> GetMachineTypeCountWithUserId(UnitOfWorkScope scope, int userId)
        {
            using (scope == null ? DbContextScopeFactory.CreateReadOnly() : null)
            {
                // Covers the user's own site and the sites of the accounts it owns.
                var siteIds = UsersAsocciatedWithOwner(userId);
                return MachineTypeCount(UnitOfWorkScope.Current.DbContexts.Get<HCOContext>().Machines.Where(x => siteIds.Contains(x.SiteID)));
            }
        }

        private static List<MachineTypeCountDto> MachineTypeCount(IEnumerable<Machine> machines)
        {
            // Because the parameter is IEnumerable, the grouping runs in memory over every matched
            // machine. For example, three machines of type A and one of type B give A:3 and B:1.
            return machines.GroupBy(x => x.MachineType).Select(g => new MachineTypeCountDto { MachineType = g.Key, Count = g.Count() }).ToList();
        }

        /// <summary>
        /// A line for each billing report the owner billed its users: the user, the report's cost and due date.
        /// </summary>
        private List<BillingReportDto> GetOwnerBillingReport(UnitOfWorkScope scope, int ownerId)
        {
            using (scope == null ? DbContextScopeFactory.CreateReadOnly() : null)
            {
                var reports = UnitOfWorkScope.Current.DbContexts.Get<HCBilling>().BillingReports.Where(x => x.OwnerID == ownerId).ToList();
                return BillingReportLines(reports);
            }
        }

        /// <summary>
        /// A line for each billing report of the user and of the users that depend on it.
        /// </summary>
        private List<BillingReportDto> GetUserBillingReport(UnitOfWorkScope scope, int userId)
        {
            using (scope == null ? DbContextScopeFactory.CreateReadOnly() : null)
            {
                // Includes the user itself so that its own reports appear alongside those of its
                // dependents.
                var userIds = UnitOfWorkScope.Current.DbContexts.Get<HCOContext>().UserListOfDependentUsers.Where(x => x.UserId == userId).Select(x => x.DependentChildUserID).ToList();
                userIds.Add(userId);
                var reports = UnitOfWorkScope.Current.DbContexts.Get<HCBilling>().BillingReports.Where(x => userIds.Contains(x.UserID)).ToList();
                return BillingReportLines(reports);
            }
        }

        /// <summary>
        /// A line for each user billed in the reports: its invoices and their amounts by status, with its sold plans,
        /// payments, unbilled items, balance and credit limit.
        /// </summary>
        private static List<BillingReportDto> BillingReportLines(IEnumerable<BillingReports> reports)
        {
            // Loads every user once for names and balances. Each group of reports then issues its
            // own queries for sold plans, payments, unbilled items and credit limit.
            var scope = UnitOfWorkScope.Current;
            var users = scope.DbContexts.Get<HCOContext>().Users.ToList();
            // Groups are ordered by their earliest ToBeInvoicedDate. TotalInvoiceAmounts and
            // TotalCost are the same sum, and DueDate is the latest due date in the group.
            return reports.GroupBy(x => x.UserID).OrderBy(g => g.Min(x => x.ToBeInvoicedDate)).Select(g => new BillingReportDto
            {
                UserId = g.Key,
                UserName = users.Where(u => u.Id == g.Key).Select(u => u.Name).FirstOrDefault(),
                TotalSoldPlans = scope.Repository<SoldPlan>().FindBy(p => p.UserId == g.Key && p.IsDisabled != true).Count(),
                TotalInvoices = g.Count(),
                TotalInvoiceAmounts = g.Sum(x => x.TotalCost),
                TotalPaidInvoicesAmount = g.Where(x => x.InvoiceStatus == (int)BillingInvoiceStatus.Paid).Sum(x => x.TotalCost),
                TotalDueInvoicesAmount = g.Where(x => x.InvoiceStatus == (int)BillingInvoiceStatus.Due || x.InvoiceStatus == (int)BillingInvoiceStatus.PartiallyPaid).Sum(x => x.TotalCost),
                TotalPaymentsReceived = scope.Repository<Payment>().FindBy(p => p.UserId == g.Key && p.IsDeleted == 0).Sum(p => p.AmountToPay),
                TotalUnbilledAmount = scope.Repository<InvoiceItems>().FindBy(i => i.UserId == g.Key && !i.InvoiceId.HasValue && !i.IsDeleted).Sum(i => i.Amount),
                Balance = users.Where(u => u.Id == g.Key && u.Billing != null).Select(u => u.Billing.Balance).FirstOrDefault(),
                CreditLimit = scope.Repository<UserBillingConfig>().FindBy(c => c.UserId == g.Key).Select(c => c.CreditLimit).FirstOrDefault(),
                TotalCost = g.Sum(x => x.TotalCost),
                DueDate = g.Max(x => x.DueDate),
                IsSuccess = true
            }).ToList();
        }

        /// <summary>
        /// The counts and amounts by status of the billing reports the owner (one of the owners given) billed up to
        /// the date, of one billing id (-1: all) and one user (null: all).
        /// </summary>
        private InvoiceStatsDto GenerateOwnerInvoiceChildStats(int billingId, int ownerId, int? userId, DateTime date, List<Account> owners)
        {
            // An owner missing from the list yields an empty DTO, with IsSuccess left at its
            // default.
            if (!owners.Any(x => x.Id == ownerId))
                return new InvoiceStatsDto();
            return InvoiceStats(ReportsUpTo(billingId, date).Where(x => x.OwnerID == ownerId && (userId == null || x.UserID == userId)).ToList());
        }

        /// <summary>
        /// The counts and amounts by status of the billing reports the user (one of the users given) was billed up
        /// to the date, of one billing id (-1: all) and one owner (null: all).
        /// </summary>
        private InvoiceStatsDto GenerateUserInvoiceChildStats(int billingId, int userId, int? ownerId, DateTime date, List<Account> users)
        {
            if (!users.Any(x => x.Id == userId))
                return new InvoiceStatsDto();
            return InvoiceStats(ReportsUpTo(billingId, date).Where(x => x.UserID == userId && (ownerId == null || x.OwnerID == ownerId)).ToList());
        }

        /// <summary>
        /// Returns a query of reports invoiced up to the date, inclusive. -1 matches any report Id.
        /// The return type is IEnumerable, so filters that callers add run in memory, and the
        /// result must be enumerated while the scope is still open.
        /// </summary>
        private static IEnumerable<BillingReports> ReportsUpTo(int billingId, DateTime date)
        {
            return UnitOfWorkScope.Current.DbContexts.Get<HCBilling>().BillingReports
                .Where(x => (billingId == -1 || x.Id == billingId) && x.ToBeInvoicedDate <= date);
        }

        private static InvoiceStatsDto InvoiceStats(IList<BillingReports> reports)
        {
            // Each call to of filters the list again. Statuses outside the five named below count
            // only in the overall totals. For example, reports Due 100, Due 50 and Paid 30 give 3
            // invoices worth 180, 2 due worth 150 and 1 paid worth 30.
            Func<BillingInvoiceStatus, IEnumerable<BillingReports>> of = status => reports.Where(x => x.InvoiceStatus == (int)status);
            return new InvoiceStatsDto
            {
                TotalInvoices = reports.Count,
                TotalInvoiceAmounts = reports.Sum(x => x.TotalCost),
                TotalDueInvoices = of(BillingInvoiceStatus.Due).Count(),
                TotalDueInvoicesAmount = of(BillingInvoiceStatus.Due).Sum(x => x.TotalCost),
                TotalPaidInvoices = of(BillingInvoiceStatus.Paid).Count(),
                TotalPaidInvoicesAmount = of(BillingInvoiceStatus.Paid).Sum(x => x.TotalCost),
                TotalPartiallyPaidInvoices = of(BillingInvoiceStatus.PartiallyPaid).Count(),
                TotalPartiallyPaidInvoicesAmount = of(BillingInvoiceStatus.PartiallyPaid).Sum(x => x.TotalCost),
                TotalCancelledInvoices = of(BillingInvoiceStatus.Cancelled).Count(),
                TotalCancelledInvoicesAmount = of(BillingInvoiceStatus.Cancelled).Sum(x => x.TotalCost),
                TotalChargedBackInvoices = of(BillingInvoiceStatus.ChargeBack).Count(),
                TotalChargedBackInvoicesAmount = of(BillingInvoiceStatus.ChargeBack).Sum(x => x.TotalCost),
                IsSuccess = true
            };
        }

        /// <summary>
        /// The owner's billing reports still open (due or partially paid) up to the date, of one billing id (-1: all)
        /// and one user (null: all), each under a parent that carries the owner's whole outstanding amount.
        /// </summary>
        private List<BillingReports> GenerateOutstandingAmount(int billingId, int ownerId, int? userId, DateTime date, List<Account> owners, decimal outstandingAmount)
        {
            // One parent object is shared by every returned report. It is attached by setting
            // ParentInvoice on the loaded report objects themselves, so a change to the parent
            // shows through all of them.
            var parent = new BillingReports { OwnerID = ownerId, TotalCost = outstandingAmount, BillingAmount = outstandingAmount, ToBeInvoicedDate = date };
            return ReportsUpTo(billingId, date).Where(x => owners.Any(o => o.Id == x.OwnerID) && x.OwnerID == ownerId && (userId == null || x.UserID == userId)
                    && (x.InvoiceStatus == (int)BillingInvoiceStatus.Due || x.InvoiceStatus == (int)BillingInvoiceStatus.PartiallyPaid))
                .Select(x => { x.ParentInvoice = parent; return x; }).ToList();
        }

        /// <summary>
        /// The sites of the account and of the accounts it owns.
        /// </summary>
        private List<int> UsersAsocciatedWithOwner(int userId)
        {
            // Takes the distinct sites of non-deleted accounts whose id is userId or whose OwnerID
            // is userId. It needs an open scope, which its callers provide.
            return UnitOfWorkScope.Current.DbContexts.Get<HCOContext>().Users.Where(x => !x.IsDeleted && (x.Id == userId || x.OwnerID == userId))
                .Select(x => x.SiteID).Distinct().ToList();
        }

        /// <summary>
        /// What the machines the owner (one of the owners given) added on its site since the time given use, and the
        /// ids of the owner's child partners (the accounts it owns).
        /// </summary>
        private (int totalCoresUsage, decimal totalRamUsage, decimal totalStorageAllocationUsage, List<int> toadIds) GenerateOwnerStats(int billingId, int ownerId, int? userId, DateTime from, List<Account> owners)
        {
            var context = UnitOfWorkScope.Current.DbContexts.Get<HCOContext>();
            // Usage covers only the owner's own site and the machines added since from. The owner
            // must be in the given list, or the usage is zero.
            var usage = MachineUsage(owners.Where(x => x.Id == ownerId), from);
            // Lists the non-deleted accounts owned by the owner, excluding the owner itself,
            // narrowed to one account when userId is given.
            var toadIds = context.Users.Where(x => x.OwnerID == ownerId && x.Id != ownerId && !x.IsDeleted && (userId == null || x.Id == userId)).Select(x => x.Id).ToList();
            return (usage.CpuCores, usage.Ram, usage.StorageAllocationGb, toadIds);
        }

        /// <summary>
        /// What the machines the user (one of the users given) added on its site since the time given use, and the
        /// ids of the users that depend on it.
        /// </summary>
        private (int totalCoresUsage, decimal totalRamUsage, decimal totalStorageAllocationUsage, List<int> toadIds) GenerateUserStats(int billingId, int userId, int? ownerId, DateTime from, List<Account> users)
        {
            var context = UnitOfWorkScope.Current.DbContexts.Get<HCOContext>();
            // Usage counts only when the user is in the list and, if ownerId is given, belongs to
            // that owner.
            var usage = MachineUsage(users.Where(x => x.Id == userId && (ownerId == null || x.OwnerID == ownerId)), from);
            // Uses the dependent-user links, whether or not those users' own OwnerID points here.
            var toadIds = context.UserListOfDependentUsers.Where(x => x.UserId == userId).Select(x => x.DependentChildUserID).ToList();
            return (usage.CpuCores, usage.Ram, usage.StorageAllocationGb, toadIds);
        }

        /// <summary>
        /// The usage of a child partner of one of the owners given since the time given.
        /// </summary>
        private PartnerUsageStatsDto GetOwnerBillingStats(List<Account> owners, DateTime from, int toadId)
        {
            // The child counts only if it is owned by one of the given owners. Otherwise the list
            // is empty and every usage figure is 0.
            var children = UnitOfWorkScope.Current.DbContexts.Get<HCOContext>().Users.Where(x => x.Id == toadId && owners.Any(o => o.Id == x.OwnerID)).ToList();
            return PartnerUsage(toadId, MachineUsage(children, from));
        }

        /// <summary>
        /// The usage of a user that depends on one of the users given, since the time given.
        /// </summary>
        private PartnerUsageStatsDto GetUserBillingStats(List<Account> users, DateTime from, int toadId)
        {
            var context = UnitOfWorkScope.Current.DbContexts.Get<HCOContext>();
            var userIds = users.Select(x => x.Id).ToList();
            // The account counts only when a dependency link ties it to one of the given users.
            var dependents = context.Users.Where(x => x.Id == toadId
                && context.UserListOfDependentUsers.Any(d => userIds.Contains(d.UserId) && d.DependentChildUserID == toadId)).ToList();
            return PartnerUsage(toadId, MachineUsage(dependents, from));
        }

        /// <summary>
        /// Counts only machines added at or after from, not every machine on the sites. For
        /// example, with the cutoff at 10:00, a machine added at 10:00 with 4 cores counts and one
        /// added at 09:59 does not.
        /// </summary>
        private static UsageStatsDto MachineUsage(IEnumerable<Account> accounts, DateTime from)
        {
            var siteIds = accounts.Select(x => x.SiteID).ToList();
            var machines = UnitOfWorkScope.Current.DbContexts.Get<HCOContext>().Machines.Where(x => siteIds.Contains(x.SiteID) && x.DateAdded >= from).ToList();
            return new UsageStatsDto
            {
                CpuCores = machines.Sum(x => x.CpuCores),
                Ram = machines.Sum(x => x.Ram),
                StorageAllocationGb = machines.Sum(x => x.StorageAllocationGb)
            };
        }

        private static PartnerUsageStatsDto PartnerUsage(int partnerId, UsageStatsDto usage)
        {
            return new PartnerUsageStatsDto { PartnerId = partnerId, CpuCores = usage.CpuCores, Ram = usage.Ram, StorageAllocationGb = usage.StorageAllocationGb };
        }

        /// <summary>
        /// The owner's billing reports of one billing id (-1: all) invoiced in the last periods × unitsPerPeriod
        /// hours (or days, for Date) before the date, summed against the owner's balance.
        /// </summary>
        private BiilingStatsDurationWiseDto GetBillingStatsDurationWiseData(int ownerId, int billingId, int periods, int unitsPerPeriod, DateTime date, BillingStatsDuration duration)
        {
            using (var scope = DbContextScopeFactory.CreateReadOnly())
            {
                // The window reaches periods × unitsPerPeriod units back from date. For example, 4
                // × 8 gives 32 hours for Hour and 32 days otherwise. Both ends are inclusive.
                var from = duration == BillingStatsDuration.Hour ? date.AddHours(-periods * unitsPerPeriod) : date.AddDays(-periods * unitsPerPeriod);
                var data = GetBillingStatsDurationWiseData(new BillingStatsSearchDurationWiseDto
                {
                    OwnerId = ownerId,
                    HCPAccounts = scope.DbContexts.Get<HCOContext>().Owners.Where(x => x.Id == ownerId).ToList(),
                    HCPBillingReports = scope.DbContexts.Get<HCBilling>().BillingReports.Where(x => x.OwnerID == ownerId
                        && (billingId == -1 || x.Id == billingId) && x.ToBeInvoicedDate >= from && x.ToBeInvoicedDate <= date).ToList()
                });
                // Sets the billing id and the window's end date on the tile, since the summing
                // overload leaves them unset.
                data.BillingId = billingId;
                data.Date = date;
                return data;
            }
        }

        private static string GetBillingFilterTypeByValue(int value)
        {
            // Maps a filter type number to the description of the matching BillingFilterType
            // value.
            return CommonHelper.GetEnumDescriptionByValue(typeof(BillingFilterType), value);
        }

        #endregion
    }
}
