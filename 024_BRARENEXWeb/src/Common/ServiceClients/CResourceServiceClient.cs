namespace BRARENEX.Web.Common.ServiceClients
{
    #region References

    using BRARENEX.Common.Constants;
    using BRARENEX.Web.Models.CResource;
    using BRARENEX.Web.Models.Shared;

    #endregion

    /// <summary>
    /// Client for cloud resources. Every method always returns null.
    /// </summary>
    public class CResourceServiceClient : ServiceClientBase
    {
        #region Public Methods

        /// <summary>
        /// The passed detail is not modified or echoed back. The result is always null.
        /// </summary>
        public CResourceModel AddCResource(CResourceModel cResourceDetail)
        {
            return null;
        }

        public StatusModel UpdateCResource(CResourceModel cResourceDetail)
        {
            return null;
        }

        public StatusModel DeleteCResource(int cResourceId)
        {
            return null;
        }

        public CResourceModel GetCResourceDetail(int cResourceId)
        {
            return null;
        }

        public CResourcesModel GetAllCResources(CResourceSearchModel searchDetail)
        {
            return null;
        }

        /// <summary>
        /// The result is null for any name, so a name check always needs a null guard.
        /// </summary>
        public StatusModel IsCResourceNameAvailable(string cResourceName)
        {
            return null;
        }

        #endregion Public Methods
    }
}
