/*
 * Holds one page of line URIs with the full record count, the shape
 * LineUriSearchModel.DatatableStandardJsonResult turns into data-table JSON.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Skype
{
    public class LineUriListModel : PaginationModel
    {
        #region Fields
        public IList<LineUriModel> LineUris { get; set; }

        /// <summary>
        /// Sent there as both the total and the displayed count; a null model counts as zero.
        /// </summary>
        public int TotalRecords { get; set; }

        public int ServerRoleId { get; set; }
        #endregion

        #region Constructors
        public LineUriListModel() : base()
        {

        }
        #endregion

        #region Public Methods
        #endregion
    }
}
