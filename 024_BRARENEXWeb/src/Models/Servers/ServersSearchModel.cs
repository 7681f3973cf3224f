namespace BRARENEX.Web.Models.Servers
{
    #region Namespace

    using BRARENEX.Web.Models.Shared;

    #endregion


    /// <summary>
    /// Filter criteria for the server list, carrying paging from PaginationModel.
    /// </summary>
    public class ServersSearchModel : PaginationModel
    {
        #region Constructors

        public ServersSearchModel()
        {

        }

        #endregion

        #region Properties
        public int UserId { get; set; }

        public string SystemName { get; set; }

        public string ServerIp { get; set; }

        public string Platform { get; set; }

        public string ServerRole { get; set; }

        public string ProviderName { get; set; }

        /// <summary>
        /// Defaults to true, so the filter is on unless a caller clears it.
        /// </summary>
        public bool ConfiguredOnly { get; set; } = true;

        public string ServerType { get; set; }
        #endregion
    }
}
