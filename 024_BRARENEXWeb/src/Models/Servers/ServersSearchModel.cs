/*
 * ServersSearchModel carries a server-list query: paging from PaginationModel plus text and id
 * filters. ResultsPerPage passes straight through to the inherited PageSize, so both names read
 * and write one value. ConfiguredOnly starts true, so a search that never sets it keeps that
 * filter on.
 */
namespace BRARENEX.Web.Models.Servers
{
    #region Namespace

    using BRARENEX.Web.Models.Shared;

    #endregion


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

        public bool ConfiguredOnly { get; set; } = true;

        public string ServerType { get; set; }
        #endregion

        #region Filters
        /// <summary>
        /// A byte, so a server type id above 255 cannot be bound here.
        /// </summary>
        public byte ServerTypeId { get; set; }

        public int ServerCategoryId { get; set; }

        public string ServerName { get; set; }

        public string IpAddress { get; set; }

        public int OsGroupId { get; set; }

        public int EnvironmentTypeId { get; set; }

        public int ConnectionTypeId { get; set; }

        public int CustomerId { get; set; }

        public int ManageTypeId { get; set; }

        public int SiteId { get; set; }

        /// <summary>
        /// The page size (PageSize).
        /// </summary>
        public int ResultsPerPage { get => PageSize; set => PageSize = value; }
        #endregion
    }
}
