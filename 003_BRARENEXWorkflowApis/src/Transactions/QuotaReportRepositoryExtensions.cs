using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Quota checks over the quota report: whether an owner's remaining quantity of a resource
    /// (the report's RemainingQty, summed over the owner's rows for the resource) covers what is
    /// asked for. A resource the owner has no row for is not allowed.
    /// </summary>
    public static class QuotaReportRepositoryExtensions
    {
        /// <summary>
        /// True when the owner may take <paramref name="quantity"/> more of the resource (one more
        /// when no quantity is given). A non-empty provider name limits the check to that
        /// provider's rows.
        /// </summary>
        public static bool CheckQuota(this Repository<QuotaReport> repository, IUnitOfWork uow, List<QuotaReport> quotaReports,
            int ownerId, string resourceName, string quantity, int apiUserId, string providerName = "")
        {
            var rows = RowsOf(quotaReports, ownerId, resourceName, providerName, null);
            return rows.Count > 0 && ToQuantity(quantity, 1) <= rows.Sum(r => r.RemainingQty);
        }

        /// <summary>
        /// As the other overload, for a change from <paramref name="existingQuantity"/> to
        /// <paramref name="quantity"/>: only the increase has to be covered. A non-empty component
        /// name limits the check to that component's rows (componentValue, the value asked for the
        /// component, does not change the quantity). The report lists the resource when the check
        /// fails and is empty when it passes.
        /// </summary>
        public static bool CheckQuota(this Repository<QuotaReport> repository, IUnitOfWork uow, List<QuotaReport> quotaReports,
            int ownerId, string resourceName, string quantity, string existingQuantity,
            out ResourceQtyViolationReportDto violationReport, string providerName, string componentName,
            string componentValue, int apiUserId)
        {
            violationReport = new ResourceQtyViolationReportDto { ViolatedResources = new List<ResourceQtyViolationDto>() };
            var rows = RowsOf(quotaReports, ownerId, resourceName, providerName, componentName);
            var desired = ToQuantity(quantity, 1);
            var increase = desired - ToQuantity(existingQuantity, 0);
            var remaining = rows.Sum(r => r.RemainingQty);
            var isQuotaOk = rows.Count > 0 && increase <= remaining;
            if (!isQuotaOk)
            {
                var first = rows.FirstOrDefault();
                violationReport.ViolatedResources.Add(new ResourceQtyViolationDto
                {
                    ResourceId = first?.ResourceId ?? 0,
                    ResourceDisplayName = first != null ? first.ResourceDisplayName : resourceName,
                    DesiredQty = desired,
                    AllocatedQty = rows.Sum(r => r.AllocatedQty),
                    SoldQty = rows.Sum(r => r.SoldQty),
                    UsedQty = rows.Sum(r => r.UsedQty),
                    RemainingQty = remaining,
                    IsComposite = first != null && first.IsComposite
                });
            }
            return isQuotaOk;
        }

        private static List<QuotaReport> RowsOf(IEnumerable<QuotaReport> quotaReports, int ownerId, string resourceName,
            string providerName, string componentName)
        {
            return (quotaReports ?? Enumerable.Empty<QuotaReport>())
                .Where(r => r.UserId == ownerId
                            && string.Equals(r.ResourceName, resourceName, StringComparison.OrdinalIgnoreCase)
                            && (string.IsNullOrEmpty(providerName) || string.Equals(r.ProviderName, providerName, StringComparison.OrdinalIgnoreCase))
                            && (string.IsNullOrEmpty(componentName) || string.Equals(r.ResourceComponent, componentName, StringComparison.OrdinalIgnoreCase)))
                .ToList();
        }

        /// <summary>
        /// A quantity given as text; empty or not a number counts as <paramref name="fallback"/>.
        /// </summary>
        private static int ToQuantity(string quantity, int fallback)
        {
            int value;
            return int.TryParse(quantity, out value) ? value : fallback;
        }
    }
}
