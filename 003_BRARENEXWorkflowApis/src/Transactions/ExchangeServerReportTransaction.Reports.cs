namespace BRARENEX.Workflow.Apis.Transactions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using BRARENEX.Common.Provisioning.Dtos.Exchange;
    using BRARENEX.DAL.Core;
    using BRARENEX.DAL.Entities;
    using Interfaces;
    using Models.ExchangeServer;
    using Models.Shared;

    /// <summary>
    /// The reports' work: the mailboxes kept of an Exchange server role (exgmailbox) counted and
    /// listed, the custom reports kept (exchangecustomreport), and a custom report run by the role's
    /// Exchange server.
    /// </summary>
    public partial class ExchangeServerReportTransaction
    {
        #region Mailboxes

        private MailboxStatsReportDto GetExchangeServerMailboxFullStatsReportProcess(MailboxReportSearchDto search)
        {
            var mailboxes = Mailboxes(search);
            return new MailboxStatsReportDto
            {
                IsSuccess = true,
                TotalMailboxCount = mailboxes.Count,
                TotalMailboxSize = mailboxes.Sum(m => m.MailboxSize),
                TotalEnabledMailboxes = mailboxes.Count(m => !m.AccountDisabled),
                TotalDisabledMailboxes = mailboxes.Count(m => m.AccountDisabled),
                TotalOWAEnabledMailboxes = mailboxes.Count(m => m.OutlookWebAppEnabled == 1),
                TotalIMAPEnabledMailboxes = mailboxes.Count(m => m.ImapEnabled == 1),
                TotalMAPIEnabledMailboxes = mailboxes.Count(m => m.MapiEnabled == 1),
                TotalPOPEnabldMailbxoes = mailboxes.Count(m => m.PopEnabled == 1),
                TotalActiveSyncMailboxes = mailboxes.Count(m => m.ActiveSyncEnabled == 1),
                TotalArchiveMailboxes = mailboxes.Count(m => m.HasArchive)
            };
        }

        private ExchangeMailboxReportListDto GetExchangeServerMailboxListReportProcess(MailboxReportSearchDto search)
        {
            var mailboxes = Mailboxes(search);
            var organizations = OrganizationNames(mailboxes.Select(m => m.OrganizationId));
            var page = search.PageSize <= 0 ? mailboxes : mailboxes.Skip((Math.Max(search.CurrentPage, 1) - 1) * search.PageSize).Take(search.PageSize);
            return new ExchangeMailboxReportListDto
            {
                IsSuccess = true,
                TotalRecords = mailboxes.Count,
                Mailboxes = page.Select(m => new ExchangeMailboxReportDto
                {
                    MailboxId = m.ExchangeMailboxId,
                    DisplayName = m.DisplayName,
                    PrimarySMTPAddress = m.EmailAddress,
                    SAMAccount = m.AccountName,
                    MailboxType = m.MailboxType,
                    MailboxSize = m.MailboxSize,
                    MaildomainName = m.MailDomainName,
                    IsDisabled = m.AccountDisabled,
                    OWA = m.OutlookWebAppEnabled == 1,
                    IMAP = m.ImapEnabled == 1,
                    POP = m.PopEnabled == 1,
                    MAPI = m.MapiEnabled == 1,
                    ActiveSync = m.ActiveSyncEnabled == 1,
                    HideFromAddressBook = m.HiddenFromAddressListsEnabled,
                    OrganizationId = m.OrganizationId,
                    OrganizationName = organizations.TryGetValue(m.OrganizationId, out var organizationName) ? organizationName : null,
                    OwnerId = m.OwnerId,
                    ServerRoleId = m.ServerRoleId,
                    CResourceId = m.CResourceId
                }).ToList()
            };
        }

        /// <summary>
        /// The system names of the organizations numbered ids, by id.
        /// </summary>
        private static Dictionary<int, string> OrganizationNames(IEnumerable<int> ids)
        {
            var wanted = ids.Distinct().ToList();
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<Organization>().Where(o => wanted.Contains(o.OrganizationId)).ToList().ToDictionary(o => o.OrganizationId, o => o.SystemName);
            }
        }

        /// <summary>
        /// The mailboxes kept of the search's server role (all roles when 0), organization, mail
        /// domain and owner (each when given), by display name.
        /// </summary>
        private static List<ExgMailbox> Mailboxes(MailboxReportSearchDto search)
        {
            search = search ?? new MailboxReportSearchDto();
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<ExgMailbox>().Where(m =>
                        (search.ServerRoleId == 0 || m.ServerRoleId == search.ServerRoleId)
                        && (search.OrganizationId == 0 || m.OrganizationId == search.OrganizationId)
                        && (search.MailDomainId == 0 || m.DomainId == search.MailDomainId)
                        && (search.OwnerId == 0 || m.OwnerId == search.OwnerId))
                    .OrderBy(m => m.DisplayName).ToList();
            }
        }

        #endregion

        #region Custom reports

        private ExchangeCustomReportDto SaveCustomExchangeReport(ExchangeCustomReportDto exchangeCustomReport)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var report = scope.Repository<ExchangeCustomReport>().Insert(ToEntity(exchangeCustomReport, new ExchangeCustomReport()));
                scope.Commit();
                exchangeCustomReport.ReportId = report.ReportId;
                exchangeCustomReport.IsSuccess = true;
                return exchangeCustomReport;
            }
        }

        private StatusDto UpdateExchangeCustomReport(ExchangeCustomReportDto exchangeCustomReport)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<ExchangeCustomReport>();
                var report = repository.GetById(exchangeCustomReport.ReportId);
                if (report == null)
                {
                    return new StatusDto { IsSuccess = false, ErrorCode = Resources.Messages.ReportNotFound, Message = Resources.Messages.ReportNotFound };
                }

                repository.Update(ToEntity(exchangeCustomReport, report));
                scope.Commit();
                return new StatusDto { IsSuccess = true, ReturnCode = report.ReportId };
            }
        }

        private ExchangeCustomReportsDto GetAllExchangeCustomReportList(ExchangeCustomReportSearchDto search)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var reports = scope.Repository<ExchangeCustomReport>().Where(r =>
                        (search.UserId == 0 || r.UserId == search.UserId)
                        && (string.IsNullOrEmpty(search.ReportName) || (r.ReportName != null && r.ReportName.IndexOf(search.ReportName, StringComparison.OrdinalIgnoreCase) >= 0)))
                    .OrderBy(r => r.ReportName).ToList();
                var page = search.PageSize <= 0 ? reports : reports.Skip((Math.Max(search.CurrentPage, 1) - 1) * search.PageSize).Take(search.PageSize);
                return new ExchangeCustomReportsDto { IsSuccess = true, TotalRecords = reports.Count, ExchangeCustomReports = page.Select(ToDto).ToList() };
            }
        }

        private ExchangeCustomReportDto GetCustomReportDetailsById(int reportId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var report = scope.Repository<ExchangeCustomReport>().GetById(reportId);
                return report == null ? null : ToDto(report);
            }
        }

        /// <summary>
        /// Deletes a report of the user's; another user's or an unknown one is refused.
        /// </summary>
        private StatusDto DeleteCustomReportById(int reportId, int apiUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<ExchangeCustomReport>();
                var report = repository.GetById(reportId);
                if (report == null || report.UserId != apiUserId)
                {
                    return new StatusDto { IsSuccess = false, ErrorCode = Resources.Messages.ReportNotFound, Message = Resources.Messages.ReportNotFound };
                }

                repository.Delete(report);
                scope.Commit();
                return new StatusDto { IsSuccess = true };
            }
        }

        /// <summary>
        /// Runs a kept report on the Exchange server of its role: the records its command lists, with
        /// the fields it names; the server's refusal is the answer's message.
        /// </summary>
        private ExchangeGenericReportListDto CreateGenericExchangeReport(int reportId)
        {
            var report = GetCustomReportDetailsById(reportId);
            if (report == null)
            {
                return new ExchangeGenericReportListDto { IsSuccess = false, ErrorCode = Resources.Messages.ReportNotFound, Message = Resources.Messages.ReportNotFound };
            }

            var server = Endpoints.GetExchangeServer(report.UserId, report.ServerRoleId.ToString());
            if (server == null)
            {
                return new ExchangeGenericReportListDto { IsSuccess = false, ErrorCode = Resources.Messages.NotAnExchangeRole, Message = Resources.Messages.NotAnExchangeRole };
            }

            var answer = Endpoints.GetExchangeServerEndpoint(server.ExchangeServerName).CreateGenericReport(new ExchangeGenericReportInputPDto
            {
                AdminName = server.Username,
                AdminPassword = server.Password,
                ExchangeCommand = report.ExchangeCommand,
                OutputFields = report.ExchangeCustomReportOutputFields.Select(f => f.FieldName).ToList()
            });
            var records = answer != null && answer.IsSucceed ? answer.Records ?? new List<Dictionary<string, string>>() : new List<Dictionary<string, string>>();
            return new ExchangeGenericReportListDto
            {
                IsSuccess = answer != null && answer.IsSucceed,
                Message = answer == null ? null : answer.StatusMessage,
                ReportName = report.ReportName,
                ReportDescription = report.ReportDescription,
                ExchangeCommand = report.ExchangeCommand,
                Records = records,
                RecordCount = records.Count
            };
        }

        /// <summary>
        /// The report's fields, kept as &lt;Fields&gt;&lt;Field&gt;name&lt;/Field&gt;…&lt;/Fields&gt;.
        /// </summary>
        private static ExchangeCustomReport ToEntity(ExchangeCustomReportDto dto, ExchangeCustomReport report)
        {
            report.ReportName = dto.ReportName;
            report.ReportDescription = dto.ReportDescription;
            report.ExchangeCommand = dto.ExchangeCommand;
            report.ParametersXML = new XElement("Fields", (dto.ExchangeCustomReportOutputFields ?? new List<ExchangeGenericReportArgumentsDto>()).Select(f => new XElement("Field", f.FieldName))).ToString(SaveOptions.DisableFormatting);
            report.ServerRoleId = dto.ServerRoleId;
            report.ServerIp = dto.ServerIp;
            report.ServerName = dto.ServerName;
            report.UserId = report.CreatedBy = dto.UserId;
            report.IsActive = true;
            report.ReportDate = DateTime.UtcNow;
            return report;
        }

        private static ExchangeCustomReportDto ToDto(ExchangeCustomReport report)
        {
            return new ExchangeCustomReportDto
            {
                IsSuccess = true,
                ReportId = report.ReportId,
                ReportName = report.ReportName,
                ReportDescription = report.ReportDescription,
                ExchangeCommand = report.ExchangeCommand,
                ExchangeCustomReportOutputFields = (string.IsNullOrEmpty(report.ParametersXML) ? new XElement("Fields") : XElement.Parse(report.ParametersXML)).Elements("Field")
                    .Select(f => new ExchangeGenericReportArgumentsDto { FieldName = f.Value }).ToList(),
                ServerRoleId = report.ServerRoleId,
                ServerIp = report.ServerIp,
                ServerName = report.ServerName,
                UserId = report.UserId
            };
        }

        #endregion
    }
}
