using System;
using System.Collections.Generic;
using BRARENEX.Common.Helpers;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// The rules TransactionBase stands on: the quota checks and the domain name check.
    /// </summary>
    public class TransactionBaseTests
    {
        [Fact]
        public void Quota_is_ok_while_the_owners_remaining_quantity_covers_the_request()
        {
            var reports = new List<QuotaReport>
            {
                new QuotaReport { UserId = 4, ResourceName = "Mailboxes", AllocatedQty = 10, UsedQty = 8, RemainingQty = 2 },
                new QuotaReport { UserId = 5, ResourceName = "Mailboxes", AllocatedQty = 50, RemainingQty = 50 }
            };

            Assert.True(QuotaReportRepositoryExtensions.CheckQuota(null, null, reports, 4, "Mailboxes", "2", 1));
            Assert.False(QuotaReportRepositoryExtensions.CheckQuota(null, null, reports, 4, "Mailboxes", "3", 1));
            Assert.True(QuotaReportRepositoryExtensions.CheckQuota(null, null, reports, 4, "Mailboxes", null, 1));
            Assert.False(QuotaReportRepositoryExtensions.CheckQuota(null, null, reports, 4, "Databases", "1", 1));

            ResourceQtyViolationReportDto report;
            Assert.True(QuotaReportRepositoryExtensions.CheckQuota(null, null, reports, 4, "Mailboxes", "5", "3", out report, "", "", "", 1));
            Assert.Empty(report.ViolatedResources);
            Assert.False(QuotaReportRepositoryExtensions.CheckQuota(null, null, reports, 4, "Mailboxes", "6", "3", out report, "", "", "", 1));
            var violation = Assert.Single(report.ViolatedResources);
            Assert.Equal(6, violation.DesiredQty);
            Assert.Equal(2, violation.RemainingQty);
        }

        [Fact]
        public void Domain_names_are_checked_and_converted_to_punycode()
        {
            Assert.True(RegEx.IsValidDomainName("example.com"));
            Assert.False(RegEx.IsValidDomainName("not a domain"));
            Assert.False(RegEx.IsValidDomainName("-bad.example"));
            Assert.Equal("xn--bcher-kva.example", TransactionBase.IdnToPunyCode("bücher.example"));
            Assert.Throws<Exception>(() => TransactionBase.IdnToPunyCode("no_domain"));
        }
    }
}
