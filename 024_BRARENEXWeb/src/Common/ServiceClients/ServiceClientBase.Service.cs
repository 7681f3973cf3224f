namespace BRARENEX.Web.Common.ServiceClients
{
    #region Namespaces

    using BRARENEX.Common.ServiceClient;

    #endregion

    /// <summary>
    /// The service and route prefix a client is made for (clients made without them are clients
    /// of the control panel's back end). The route classes give full routes, prefix included.
    /// </summary>
    public partial class ServiceClientBase
    {
        #region Constructors

        public ServiceClientBase()
            : this(string.Empty, ApiServices.CP)
        {
        }

        /// <summary>
        /// A client of apiService whose routes lie under routePrefix (e.g. "exchange").
        /// </summary>
        public ServiceClientBase(string routePrefix, ApiServices apiService)
        {
            RoutePrefix = routePrefix ?? string.Empty;
            ApiService = apiService;
        }

        #endregion

        #region Properties

        protected string RoutePrefix { get; set; }

        protected ApiServices ApiService { get; private set; }

        #endregion
    }
}
