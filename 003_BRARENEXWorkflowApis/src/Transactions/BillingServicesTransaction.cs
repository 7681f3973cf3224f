using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Amazon;
using BRARENEX.Workflow.Apis.Models.Iaas;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Virtualization;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The scheduled billing run: invoices the sold plans that fell due, marks the invoices left unpaid after the
    /// user's grace period as overdue (their sold plans' PaidStatus too) and settles them from what the user has paid
    /// and not yet spent, freezes (disables) the sold plans of invoices still overdue once the user's suspension
    /// period has passed as well, and adds the measured charges (VM usage) as usage items for the next invoice.
    /// ResumeLifeCycle gives a frozen plan back once its user owes nothing overdue.
    /// </summary>
    public class BillingServicesTransaction : TransactionBase, IBillingServicesTransaction
    {
        #region Statuses

        internal const string InvoiceOverDue = "overdue";
        internal const string PlanOverDue = "overdue";
        internal const string PlanFrozen = "frozen";
        internal const string PlanPaid = "paid";
        private const string ItemUsage = "usage";
        private const int UsageFields = 8;

        #endregion

        #region properties

        public IInvoiceTransaction Invoices { get; set; }

        public IBillingConfigTransaction BillingConfigs { get; set; }

        #endregion

        #region Billing run

        /// <summary>
        /// The five billing steps in the order of the scheduled run; the status holds each step's message.
        /// </summary>
        public StatusDto PerformBillingOperations(int apiUserId)
        {
            var steps = new[]
            {
                GenerateInvoices(apiUserId), DisableFreezeItems(apiUserId), MarkOverDueInvoices(apiUserId),
                ChargeOverDueInvoices(apiUserId), AddCharges(apiUserId)
            };
            return new StatusDto
            {
                IsSuccess = steps.All(s => s.IsSuccess),
                Message = string.Join(" ", steps.Select(s => s.Message)),
                Items = steps.ToList()
            };
        }

        /// <summary>
        /// An item for each period of a sold plan that fell due, then today's invoice of each user's unbilled items.
        /// </summary>
        public StatusDto GenerateInvoices(int apiUserId = 0)
        {
            var items = Invoices.GenerateRecurringInvoiceItems(apiUserId);
            var invoices = Invoices.GenerateTodayInvoices(apiUserId);
            return new StatusDto { IsSuccess = true, Message = items + " " + invoices };
        }

        /// <summary>
        /// Freezes the sold plans billed on an overdue invoice once the user's grace period and suspension period
        /// (GetUserBillingStateDurations; a user without a suspension period is never frozen) have passed since the
        /// invoice: the plan is disabled, so no further period of it is billed, and its PaidStatus is frozen.
        /// </summary>
        public StatusDto DisableFreezeItems(int apiUserId = 0)
        {
            var frozen = 0;
            var now = DateTime.UtcNow;
            using (var scope = new UnitOfWorkScope())
            {
                foreach (var invoice in OverDueInvoices(scope, apiUserId))
                {
                    var durations = BillingConfigs.GetUserBillingStateDurations(invoice.UserId);
                    if (durations?.SuspendAfter == null || (invoice.DateAdded ?? now).AddDays((durations.GracePeriodDuration ?? 0) + durations.SuspendAfter.Value) > now)
                    {
                        continue;
                    }
                    foreach (var soldPlan in SoldPlans(scope, invoice).Where(p => p.IsDisabled != true))
                    {
                        soldPlan.IsDisabled = true;
                        scope.Repository<SoldPlan>().Update(soldPlan);
                        SetPaidStatus(scope, soldPlan.SoldPlanId, PlanFrozen, null);
                        frozen++;
                    }
                }
                scope.Commit();
            }

            return new StatusDto { IsSuccess = true, Message = string.Format(CultureInfo.InvariantCulture, "{0} sold plans frozen.", frozen) };
        }

        /// <summary>
        /// Marks as overdue the invoices still due (or partly paid) once the user's grace period (none: at once) has
        /// passed since the invoice, and the sold plans they bill (PaidStatus overdue, DueSince the invoice's date).
        /// </summary>
        public StatusDto MarkOverDueInvoices(int apiUserId = 0)
        {
            var marked = 0;
            var now = DateTime.UtcNow;
            using (var scope = new UnitOfWorkScope())
            {
                var invoices = scope.Repository<Invoice>().FindBy(i => !i.IsDeleted && i.Status != InvoiceOverDue
                    && (i.InvoiceStatus == InvoiceTransaction.StatusDue || i.InvoiceStatus == InvoiceTransaction.StatusPartiallyPaid)
                    && (apiUserId == 0 || i.OwnerId == apiUserId)).ToList();
                foreach (var invoice in invoices)
                {
                    var durations = BillingConfigs.GetUserBillingStateDurations(invoice.UserId);
                    var dueSince = invoice.DateAdded ?? now;
                    if (dueSince.AddDays(durations?.GracePeriodDuration ?? 0) > now)
                    {
                        continue;
                    }
                    invoice.Status = InvoiceOverDue;
                    scope.Repository<Invoice>().Update(invoice);
                    foreach (var soldPlan in SoldPlans(scope, invoice))
                    {
                        SetPaidStatus(scope, soldPlan.SoldPlanId, soldPlan.IsDisabled == true ? null : PlanOverDue, dueSince);
                    }
                    marked++;
                }
                scope.Commit();
            }

            return new StatusDto { IsSuccess = true, Message = string.Format(CultureInfo.InvariantCulture, "{0} invoices marked overdue.", marked) };
        }

        /// <summary>
        /// Settles each overdue invoice's user from what the user has paid and not yet spent; an invoice it pays is
        /// overdue no more and its sold plans (those not frozen) are paid.
        /// </summary>
        public StatusDto ChargeOverDueInvoices(int apiUserId = 0)
        {
            var paid = 0;
            using (var scope = new UnitOfWorkScope())
            {
                foreach (var userId in OverDueInvoices(scope, apiUserId).Select(i => i.UserId).Distinct().ToList())
                {
                    PaymentTransaction.AdjustInvoiceItems(scope, userId, apiUserId);
                }
                var settled = scope.Repository<Invoice>().FindBy(i => i.Status == InvoiceOverDue && i.InvoiceStatus == InvoiceTransaction.StatusPaid
                    && (apiUserId == 0 || i.OwnerId == apiUserId)).ToList();
                foreach (var invoice in settled)
                {
                    invoice.Status = null;
                    scope.Repository<Invoice>().Update(invoice);
                    foreach (var soldPlan in SoldPlans(scope, invoice).Where(p => p.IsDisabled != true))
                    {
                        SetPaidStatus(scope, soldPlan.SoldPlanId, PlanPaid, null);
                    }
                    paid++;
                }
                scope.Commit();
            }

            return new StatusDto { IsSuccess = true, Message = string.Format(CultureInfo.InvariantCulture, "{0} overdue invoices paid.", paid) };
        }

        /// <summary>
        /// The charges measured since the last run: the VMs' usage, as priced usage items of the next invoice.
        /// </summary>
        public StatusDto AddCharges(int apiUserId = 0)
        {
            return ProcessIaasBucketBilling(apiUserId);
        }

        /// <summary>
        /// Reads the IaaS buckets' new usage (billed to their VMs), then adds a usage item (unbilled, its usage the VM's
        /// cost) for each VM usage record not yet charged, marks the record charged, and prices the measured usage items
        /// (InvoiceTransaction.GenerateUsageBasedInvoiceItem).
        /// </summary>
        public StatusDto ProcessIaasBucketBilling(int apiUserId)
        {
            var read = ReadBucketUsage(apiUserId);
            var added = 0;
            using (var scope = new UnitOfWorkScope())
            {
                foreach (var usage in scope.Repository<VmUsageData>().FindBy(u => !u.IsCharged && u.Cost > 0).ToList())
                {
                    var user = scope.Repository<User>().GetById(usage.UserId);
                    if (user == null || (apiUserId != 0 && user.OwnerId != apiUserId))
                    {
                        continue;
                    }
                    scope.Repository<InvoiceItems>().Insert(new InvoiceItems
                    {
                        UserId = user.UserId,
                        Username = user.UserName,
                        OwnerId = user.OwnerId,
                        VmUsageId = usage.VmUsageDataId,
                        SourceItemId = usage.VirtualMachineId,
                        Description = "Usage charges of the virtual machine",
                        Quantity = 1,
                        UsageAmount = usage.Cost,
                        FromDate = usage.StartTime,
                        ToDate = usage.EndTime,
                        InvoiceItemType = ItemUsage,
                        InvoiceItemStatus = InvoiceTransaction.ItemUnbilled,
                        DateAdded = DateTime.UtcNow,
                        DateUpdated = DateTime.UtcNow,
                        AddedBy = apiUserId
                    });
                    usage.IsCharged = true;
                    usage.ModifiedBy = apiUserId;
                    scope.Repository<VmUsageData>().Update(usage);
                    added++;
                }
                scope.Commit();
            }

            var priced = Invoices.GenerateUsageBasedInvoiceItem(apiUserId);
            return new StatusDto { IsSuccess = true, Message = string.Format(CultureInfo.InvariantCulture, "{0} usage rows read, {1} usage charges added. ", read, added) + priced };
        }

        /// <summary>
        /// This month's usage file of each IaaS bucket (yyyyMM_ + its file name and extension): its records not read
        /// yet (after the header one value a line, UsageFields values a record: the VM, its owner, the cloud user, the
        /// period's start and end, the usage type, quantity and rate) become usage rows priced at their quantity times
        /// their rate (a record whose dates, quantity or rate don't parse is skipped; the next row's NumOfRows counts it among
        /// the records read), and each VM's new rows are billed to the VM of that name and owner. The number of rows read.
        /// </summary>
        private static int ReadBucketUsage(int apiUserId)
        {
            var run = Guid.NewGuid().ToString();
            var rows = new List<IaasBucketBilling>();
            List<VirtualMachine> vms;
            List<User> owners;
            using (var scope = new UnitOfWorkScope())
            {
                foreach (var bucket in scope.Repository<IaasBucketConfig>().GetAll().ToList())
                {
                    var key = DateTime.Now.ToString("yyyyMM", CultureInfo.InvariantCulture) + "_" + bucket.FileName + bucket.ExtensionType;
                    var path = Path.Combine(Path.GetTempPath(), run + "_" + key);
                    try
                    {
                        if (!new S3BucketClient(bucket.SecretKey, bucket.AccessId).FetchIaaSBucketFile(bucket.BucketName, key, path))
                        {
                            continue;
                        }
                        var fileName = bucket.BucketName + "/" + key;
                        var done = scope.Repository<IaasBucketBilling>().FindBy(b => b.FileName == fileName).Sum(b => b.NumOfRows);
                        var skipped = 0;
                        foreach (var v in new FileParserTransaction(UsageFields).GetFileData(path).Select(c => c.ChunkData).Where(c => c.Count == UsageFields).Skip(done).ToList())
                        {
                            DateTime start, end;
                            decimal quantity, rate;
                            if (!DateTime.TryParse(v[3], CultureInfo.InvariantCulture, DateTimeStyles.None, out start) || !DateTime.TryParse(v[4], CultureInfo.InvariantCulture, DateTimeStyles.None, out end)
                                || !decimal.TryParse(v[6], NumberStyles.Number, CultureInfo.InvariantCulture, out quantity) || !decimal.TryParse(v[7], NumberStyles.Number, CultureInfo.InvariantCulture, out rate))
                            {
                                skipped++;
                                continue;
                            }
                            rows.Add(new IaasBucketBilling
                            {
                                ItemName = v[0], OwnerName = v[1], UserName = v[2], BillingStartDate = v[3], BillingEndDate = v[4], StartDate = start, EndDate = end,
                                UsageType = v[5], UsageQuantity = v[6], Rate = v[7], NumOfRows = 1 + skipped, ParserInstanceUuid = run, FileName = fileName, ItemPrice = quantity * rate
                            });
                            skipped = 0;
                            scope.Repository<IaasBucketBilling>().Insert(rows.Last());
                        }
                    }
                    finally
                    {
                        File.Delete(path);
                    }
                }
                vms = scope.Repository<VirtualMachine>().GetAll().ToList();
                var names = rows.Select(r => r.OwnerName).ToList();
                owners = scope.Repository<User>().FindBy(u => names.Contains(u.UserName)).ToList();
                scope.Commit();
            }
            foreach (var vm in rows.Select(r => new { r.ItemName, r.OwnerName }).Distinct()
                .Select(r => new { Row = r, Vm = vms.FirstOrDefault(m => m.DisplayName == r.ItemName && owners.Any(o => o.UserId == m.OwnerId && o.UserName == r.OwnerName)) }).Where(r => r.Vm != null))
            {
                new IaasBucketBillingTransaction().AddVmUsageData(new VmUsageDataDto { VirtualMachineId = vm.Vm.VirtualMachineId, UserId = vm.Vm.OwnerId },
                    new UpdateIaasBucketBillingDto { ItemName = vm.Row.ItemName, OwnerName = vm.Row.OwnerName, ParserInstanceUuid = run, ApiUserId = apiUserId });
            }
            return rows.Count;
        }

        /// <summary>
        /// Gives back the frozen sold plans (of the user, or of every user with 0) whose user has no overdue invoice
        /// left: each is enabled again and paid.
        /// </summary>
        public StatusDto ResumeLifeCycle(int apiUserId, int userId = 0)
        {
            var resumed = 0;
            using (var scope = new UnitOfWorkScope())
            {
                var owing = OverDueInvoices(scope, 0).Select(i => i.UserId).Distinct().ToList();
                var soldPlans = scope.Repository<SoldPlan>().FindBy(p => p.IsDisabled == true && (userId == 0 || p.UserId == userId)
                    && (apiUserId == 0 || p.OwnerId == apiUserId)).ToList();
                foreach (var soldPlan in soldPlans.Where(p => !owing.Contains(p.UserId)))
                {
                    var billing = scope.Repository<SoldPlanBillingDetail>().GetById(soldPlan.SoldPlanId);
                    if (billing == null || billing.PaidStatus != PlanFrozen)
                    {
                        continue;
                    }
                    soldPlan.IsDisabled = false;
                    scope.Repository<SoldPlan>().Update(soldPlan);
                    SetPaidStatus(scope, soldPlan.SoldPlanId, PlanPaid, null);
                    resumed++;
                }
                scope.Commit();
            }

            return new StatusDto { IsSuccess = true, Message = string.Format(CultureInfo.InvariantCulture, "{0} sold plans resumed.", resumed) };
        }

        #endregion

        #region Helpers

        private static IList<Invoice> OverDueInvoices(UnitOfWorkScope scope, int apiUserId)
        {
            return scope.Repository<Invoice>().FindBy(i => !i.IsDeleted && i.Status == InvoiceOverDue
                && (i.InvoiceStatus == InvoiceTransaction.StatusDue || i.InvoiceStatus == InvoiceTransaction.StatusPartiallyPaid)
                && (apiUserId == 0 || i.OwnerId == apiUserId)).ToList();
        }

        /// <summary>
        /// The sold plans the invoice bills (its recurring and setup items name them).
        /// </summary>
        private static IList<SoldPlan> SoldPlans(UnitOfWorkScope scope, Invoice invoice)
        {
            var ids = scope.Repository<InvoiceItems>().FindBy(i => i.InvoiceId == invoice.InvoiceId && i.InvoiceItemType != ItemUsage)
                .Select(i => i.SourceItemId).Distinct().ToList();
            return ids.Select(id => scope.Repository<SoldPlan>().GetById(id)).Where(p => p != null).ToList();
        }

        /// <summary>
        /// Sets the sold plan's PaidStatus (null keeps it) and, when given, since when it is due.
        /// </summary>
        private static void SetPaidStatus(UnitOfWorkScope scope, int soldPlanId, string paidStatus, DateTime? dueSince)
        {
            var billing = scope.Repository<SoldPlanBillingDetail>().GetById(soldPlanId);
            if (billing == null)
            {
                return;
            }
            billing.PaidStatus = paidStatus ?? billing.PaidStatus;
            billing.DueSince = dueSince.HasValue ? dueSince.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : billing.DueSince;
            scope.Repository<SoldPlanBillingDetail>().Update(billing);
        }

        #endregion
    }
}
