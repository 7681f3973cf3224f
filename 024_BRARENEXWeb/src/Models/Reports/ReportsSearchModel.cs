/*
 * Search criteria for reports, adding a user name and id to the inherited pagination fields.
 */
using BRARENEX.Web.Models.Shared;
using System.Web;

namespace BRARENEX.Web.Models.Reports
{
    public class ReportsSearchModel : PaginationModel
    {
        public string UserName { get; set; }
        /// <summary>
        /// Defaults to zero when unset.
        /// </summary>
        public int UserId { get; set; }

        public ReportsSearchModel()
        {
        }
    }
}
