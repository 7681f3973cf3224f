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
        #endregion
    }
}
