namespace BRARENEX.Web.Models.CResource
{
    /// <summary>
    ///Cloud resources  search model
    /// </summary>
    public class CResourceSearchModel : Shared.PaginationModel
    {

        #region Constructors

        /// <summary>
        ///Initialize new CResourceSearchModel
        /// </summary>
        public CResourceSearchModel()
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        ///owner id of resources
        /// </summary>
        public int OwnerId { get; set; }

        /// <summary>
        ///Display name of resources
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        ///Category name of resources
        /// </summary>
        public string CategoryName { get; set; }

        /// <summary>
        ///Include resource properties
        /// </summary>
        public bool IncludeProperties { get; set; } = true;

        /// <summary>
        ///Include purchased resources
        /// </summary>
        public bool IncludePurchased { get; set; } = true;

        /// <summary>
        ///Resource component name
        /// </summary>
        public string ResourceComponent { get; set; }

        /// <summary>
        ///Resource provider name
        /// </summary>
        public string ProviderName { get; set; }

        /// <summary>
        ///Resource name
        /// </summary>
        public string ResourceName { get; set; }

        #endregion Properties
    }
}
