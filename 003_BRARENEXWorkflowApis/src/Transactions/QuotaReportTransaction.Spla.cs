using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.Organization;
using BRARENEX.Workflow.Apis.Models.Report;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class QuotaReportTransaction
    {
        #region SPLA report

        /// <summary>
        /// The quota rows of the organizations (those of each organization's owner), with the day the row
        /// dates from; no server is set on them.
        /// </summary>
        public List<QuotaReportDto> GetQuotaReportWithoutServer()
        {
            return QuotaRowsOfOrganizations(null).Select(r => new QuotaReportDto
            {
                IsSuccess = true,
                Date = r.Date,
                OrganizationId = r.OrganizationId,
                Organization = new OrganizationInfoDto { OrganizationId = r.OrganizationId, OrganizationName = r.OrganizationName, OwnerId = r.UserId },
                Headers = new List<string> { r.ResourceName },
                Values = new List<List<int>> { new List<int> { r.AllocatedQty } },
                RecodsCount = 1
            }).ToList();
        }

        /// <summary>
        /// The organization's quota of that day as one row: each resource's name and its allocation; null
        /// when the organization has no quota row of that day.
        /// </summary>
        public QuotaReportDto GetQuotaReportWithoutServerByOrganizationId(int organizationId, DateTime date)
        {
            var rows = QuotaRowsOfOrganizations(organizationId).Where(r => r.Date.Date == date.Date).ToList();
            if (rows.Count == 0)
            {
                return null;
            }
            return new QuotaReportDto
            {
                IsSuccess = true,
                Date = date.Date,
                OrganizationId = organizationId,
                Organization = new OrganizationInfoDto { OrganizationId = organizationId, OrganizationName = rows[0].OrganizationName, OwnerId = rows[0].UserId },
                Headers = rows.Select(r => r.ResourceName).ToList(),
                Values = new List<List<int>> { rows.Select(r => r.AllocatedQty).ToList() },
                RecodsCount = rows.Count
            };
        }

        private List<OrganizationQuotaRow> QuotaRowsOfOrganizations(int? organizationId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                return scope.Query<OrganizationQuotaRow>(@"SELECT o.""organizationid"", o.""systemname"" AS ""organizationname"", q.""userid"",
                        coalesce(q.""resourcedisplayname"", q.""resourcename"") AS ""resourcename"", q.""allocatedqty"", coalesce(q.""dateadded"", now()) AS ""date""
                    FROM ""organization"" o JOIN ""quotareport"" q ON q.""userid"" = o.""ownerid""
                    WHERE @organizationId::integer IS NULL OR o.""organizationid"" = @organizationId
                    ORDER BY o.""organizationid"", q.""resourceid""", new { organizationId }).ToList();
            }
        }

        private class OrganizationQuotaRow
        {
            public int OrganizationId { get; set; }
            public string OrganizationName { get; set; }
            public int UserId { get; set; }
            public string ResourceName { get; set; }
            public int AllocatedQty { get; set; }
            public DateTime Date { get; set; }
        }

        #endregion
    }
}
