using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Skype
{
    /// <summary>
    /// Search criteria for line URIs, with paging inherited from PaginationModel.
    /// </summary>
    public class LineUriSearchModel : PaginationModel
    {
        #region Fields
        public int LineURIId { get; set; }

        public int ServerRoleId { get; set; }

        public int OrganizationId { get; set; }

        public int UserId { get; set; }

        public string LineURI { get; set; }

        /// <summary>
        /// Flags combine with the id filters; a zero id or empty LineURI is left to the query to
        /// interpret.
        /// </summary>
        public bool UserOnly { get; set; }

        public bool NotUsed { get; set; }
        #endregion

        #region Constructors
        public LineUriSearchModel()
            : base()
        {

        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Readies the search for a paged list: the first page when none is asked for, of the
        /// default size when none is given.
        /// </summary>
        public void PrepareDatasourceWithPaging()
        {
            if (CurrentPage < 1)
                CurrentPage = 1;
            if (PageSize < 1)
                PageSize = 10;
        }

        /// <summary>
        /// The list as a data table's script reads it: its rows and its record counts.
        /// </summary>
        public System.Web.Mvc.JsonResult DatatableStandardJsonResult(LineUriListModel result)
        {
            var rows = result == null || result.LineUris == null ? new System.Collections.Generic.List<LineUriModel>() : result.LineUris;
            var total = result == null ? 0 : result.TotalRecords;
            return new System.Web.Mvc.JsonResult
            {
                Data = new { aaData = rows, iTotalRecords = total, iTotalDisplayRecords = total },
                JsonRequestBehavior = System.Web.Mvc.JsonRequestBehavior.AllowGet
            };
        }
        #endregion
    }
}
