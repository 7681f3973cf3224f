/*
 * Holds a user-defined Exchange report: its command, owning user, server role, output fields, and
 * the server name, address and credentials it runs against. It also holds the column list and
 * download choices a result page needs. Five fields carry LocalizedRequired with the same
 * add-exgcustomreport key and a different code each.
 */
using System.Collections.Generic;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.ExchangeServer
{
    using System.ComponentModel.DataAnnotations;
    using System.Web.Mvc;
    using Shared;

    public class ExchangeCustomReportModel : TemplateModel
    {
        public int ReportId { get; set; }

        [LocalizedRequired("add-exgcustomreport", "JS1")]
        public string ReportName { get; set; }

        public string ReportDescription { get; set; }

        [LocalizedRequired("add-exgcustomreport", "JS2")]
        public string ExchangeCommand { get; set; }

        public int UserId { get; set; }

        [LocalizedRequired("add-exgcustomreport", "JS3")]
        public int ServerRoleId { get; set; }

        public IList<ExchangeCustomReportOutputFieldModel> ExchangeCustomReportOutputFields { get; set; }
        /// <summary>
        /// The mailbox server roles the report reads, as ids and as the comma list the page's filter keeps.
        /// </summary>
        public List<int> MailboxRoleIDsList { get; set; } = new List<int>();
        /// <summary>
        /// This is the text form of the same roles. Nothing here keeps it in step with
        /// MailboxRoleIDsList, so callers must set both.
        /// </summary>
        public string MailboxRoleIDs { get; set; }
        public IList<ExchReportColumnModel> ColumnNames { get; set; }
        /// <summary>
        /// DownloadFlag and DownloadType are plain values, and no fixed set of download types is
        /// defined in this model.
        /// </summary>
        public bool DownloadFlag { get; set; }
        public string DownloadType { get; set; }

        /// <summary>
        /// ServerIp, ServerName, AdministratorName and Password together describe the Exchange
        /// server connection, and the password is held as an ordinary string.
        /// </summary>
        public string ServerIp { get; set; }

        public string ServerName { get; set; }

        [LocalizedRequired("add-exgcustomreport", "JS4")]
        public string AdministratorName { get; set; }

        [LocalizedRequired("add-exgcustomreport", "JS5")]
        [UIHint("Password")]
        public string Password { get; set; }
    }
}
