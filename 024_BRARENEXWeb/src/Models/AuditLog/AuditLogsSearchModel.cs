/*
 * Collects the filters for an audit log search: user, name, two flag values, date, action and IP
 * address, alongside the paging fields inherited from PaginationModel.
 */
using BRARENEX.Web.Models.Shared;
using System;
using System.Web;

namespace BRARENEX.Web.Models.AuditLog
{
    public class AuditLogsSearchModel : PaginationModel
    {
        public int UserId { get; set; }

        public string UserName { get; set; }

        public string Flag { get; set; }

        public bool HFlag { get; set; }
        public DateTime DateAdded { get; set; }
        public string ActionName { get; set; }
        public string IPAddress { get; set; }

    }
}
