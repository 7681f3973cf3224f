/*
 * Holds one page of Office 365 organizations for a list view, with paging fields inherited.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Office365
{
    public class Office365OrganizationsModel : PaginationModel
    {
        #region Properties

        public IList<Office365OrganizationModel> Organizations { get; set; }
        public int TotalRecords { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves Organizations null until a caller assigns it.
        /// </summary>
        public Office365OrganizationsModel()
        {
        }

        #endregion
    }
}
