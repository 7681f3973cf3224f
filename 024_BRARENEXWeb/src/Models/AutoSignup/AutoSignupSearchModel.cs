/*
 * Adds optional website name and database name filters to the paging fields inherited from
 * PaginationModel.
 */
using BRARENEX.Common.Constants;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
using System.Web;

namespace BRARENEX.Web.Models.AutoSignup
{
    public class AutoSignupSearchModel : PaginationModel
    {
        /// <summary>
        /// Sets nothing, so both filters start as null.
        /// </summary>
        public AutoSignupSearchModel()
        {

        }

        public string WebsiteName { get; set; }
        public string DatabaseName { get; set; }
    }
}
