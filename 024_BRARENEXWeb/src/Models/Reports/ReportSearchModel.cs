/*
 * Extends PaginationModel with a user's id and name as search fields.
 */
using BRARENEX.Web.Models.Shared;
using System.Web;

namespace BRARENEX.Web.Models.Reports
{
    public class ReportSearchModel : PaginationModel
    {
        public int UserId { get; set; }

        public string UserName { get; set; }
    }
}
