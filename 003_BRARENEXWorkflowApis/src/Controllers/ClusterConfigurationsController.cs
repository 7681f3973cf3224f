using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.ClusterConfigurations;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Net.Http;
using System.Web.Http;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// The route prefix joins with each action's route, so a request to "windows/dns" is served at
    /// "cluster-configurations/windows/dns". Renaming the prefix moves every endpoint in this
    /// controller.
    /// </summary>
    [ValidateRights]
    [RoutePrefix("cluster-configurations")]
    public class ClusterConfigurationsController : BaseController
    {
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly IClusterConfigurationsTransaction _clusterConfigurationsTransaction;

        /// <summary>
        /// Both transactions are injected, so this controller needs a Web API dependency resolver
        /// that can supply them.
        /// </summary>
        public ClusterConfigurationsController(IUserPermissionsTransaction userPermTransaction, IClusterConfigurationsTransaction clusterConfigurationsTransaction)
        {
            _userPermTransaction = userPermTransaction;
            _clusterConfigurationsTransaction = clusterConfigurationsTransaction;
        }

        #region Windows

        /// <summary>
        /// The segment before the slash is the platform and the segment after it is the service
        /// type. Linux and remote routes use the same layout, so keep new routes in that
        /// "platform/service" form.
        /// </summary>
        [Route("windows/dns")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateWindowsDnsClusterConfigurations(WinClusterDns dnsClusterConfiguration)
        {
            return null;
        }

        [Route("windows/web")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateWindowsWebClusterConfigurations(WinClusterWeb webClusterConfiguration)
        {
            return null;
        }

        [Route("windows/mail")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateWindowsMailClusterConfigurations(WinClusterMail mailClusterConfiguration)
        {
            return null;
        }

        [Route("windows/database")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateWindowsDatabaseClusterConfigurations(WinClusterDatabase databaseClusterConfiguration)
        {
            return null;
        }

        [Route("windows/virtualization")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateWindowsVirtualizationClusterConfigurations(WinClusterVirtualization virtualizationClusterConfiguration)
        {
            return null;
        }

        #region SharePoint
        /// <summary>
        /// The SharePoint route sits under the "windows" segment, but its model type has no Win
        /// prefix, unlike the other Windows actions.
        /// </summary>
        [Route("windows/sharepoint")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateSharePointClusterConfigurations(ClusterSharePoint sharePointClusterConfiguration)
        {
            return null;
        }
        #endregion
        #endregion

        #region Linux
        [Route("linux/dns")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateLinuxDnsClusterConfigurations(LinClusterDns dnsClusterConfiguration)
        {
            return null;
        }

        [Route("linux/web")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateLinuxWebClusterConfigurations(LinClusterWeb webClusterConfiguration)
        {
            return null;
        }

        [Route("linux/mail")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateLinuxMailClusterConfigurations(LinClusterMail mailClusterConfiguration)
        {
            return null;
        }

        [Route("linux/database")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateLinuxDatabaseClusterConfigurations(LinClusterDatabase databaseClusterConfiguration)
        {
            return null;
        }

        [Route("linux/virtualization")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateLinuxVirtualizationClusterConfigurations(LinClusterVirtualization virtualizationClusterConfiguration)
        {
            return null;
        }
        #endregion

        #region Remote
        /// <summary>
        /// Virtualization is the only service type with a "remote/" route.
        /// </summary>
        [Route("remote/virtualization")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateRemoteVirtualizationClusterConfigurations(RemoteClusterVirtualization virtualizationClusterConfiguration)
        {
            return null;
        }
        #endregion
        #region Exchange

        /// <summary>
        /// Services that aren't tied to a platform use one flat segment with no platform part.
        /// </summary>
        [Route("exchange")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateExchangeClusterConfigurations(ClusterExchange exchangeClusterConfiguration)
        {
            return null;
        }
        #endregion

        #region Skype for business

        [Route("skypeforbusiness")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateSkypeClusterConfigurations(ClusterSkype skypeClusterConfiguration)
        {
            return null;
        }
        #endregion
        #region Microsoft Active Directory

        [Route("activedirectory")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateActiveDirectoryClusterConfigurations(ClusterActiveDirectory activeDirectoryClusterConfiguration)
        {
            return null;
        }
        #endregion

        #region Amazon

        [Route("amazon")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateAmazonClusterConfigurations(ClusterAmazon amazonClusterConfiguration)
        {
            return null;
        }
        #endregion

        #region Microsoft Azure

        /// <summary>
        /// The route segment is "iaas", not the provider named in the region. Clients must call
        /// "cluster-configurations/iaas".
        /// </summary>
        [Route("iaas")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateCloudVirtualizationConfigurations(CloudClusterVirtualization virClusterConfiguration)
        {
            return null;
        }
        #endregion

        #region Microsoft Office 365

        /// <summary>
        /// The route segment is "msonline", not the product named in the region.
        /// </summary>
        [Route("msonline")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateCloudMsOnlineConfigurations(ClusterMsOnline msOnlineClusterConfiguration)
        {
            return null;
        }
        #endregion

        /// <summary>
        /// The empty route maps this action onto the prefix itself, so a GET on
        /// "cluster-configurations" lists the change history. Each POST action above carries the
        /// HttpPost attribute, so a GET on one of its paths does not reach that action.
        /// </summary>
        [Route("")]
        [HttpGet]
        public HttpResponseMessage ListClusterConfigurations([FromUri] ClusterConfigurationSearchDto searchDto)
        {
            return null;
        }
    }
}
