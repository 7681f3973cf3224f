namespace BRARENEX.Web.Models.CResource
{
    /// <summary>
    ///Os search model
    /// </summary>
    public class BaseOsSearchModel
    {

        #region Constructors

        /// <summary>
        ///Initialize new BaseOsSearchModel
        /// </summary>
        public BaseOsSearchModel()
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        ///owner id of resources
        /// </summary>
        public int OwnerId { get; set; }

        /// <summary>
        ///Resource component name
        /// </summary>
        public string ResourceComponentName { get; set; }

        /// <summary>
        ///Resource provider name
        /// </summary>
        public string ProviderName { get; set; }

        #endregion Properties
    }
}
