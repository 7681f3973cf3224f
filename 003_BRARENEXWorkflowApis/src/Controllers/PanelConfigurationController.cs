using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.ClusterConfigurations;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Every action here passes through ValidateRights before it runs, and routes are built from
    /// the "panel-configuration" prefix.
    /// </summary>
    [RoutePrefix("panel-configuration")]
    [ValidateRights]
    /// <summary>
    /// contains all the BRARENEX Config Apis
    /// </summary>
    public class PanelConfigurationController : BaseController
    {
        #region Private Variables

        /// <summary>
        /// This field is set only by the constructor and read by no method shown here.
        /// </summary>
        private readonly IHcConfigurationsTransaction _hcConfigurationsTransaction;
        private readonly IClusterConfigurationsTransaction _clusterConfigurationTransaction;

        #endregion

        #region View/Delete for HcConfig

        /// <summary>
        /// based on the client code get the client plan and its server.
        /// return the plan, if not exist return not found response.
        /// </summary>
        [Route("{serverRoleType}", Name = "GetPanelConfigurations")]
        [HttpGet]
        public HttpResponseMessage GetPanelConfigurations(string serverRoleType, string platform="")
        {
            // The platform parameter defaults to an empty string, so a request without it still
            // binds to this action and lists the role's configurations of every platform.
            var configurations = _clusterConfigurationTransaction.ListCluterConfigurations(new ClusterConfigurationSearchDto { SearchText = serverRoleType });
            configurations.ClusterConfigurations = configurations.ClusterConfigurations.Where(c => string.Equals(c.RoleName, serverRoleType, StringComparison.OrdinalIgnoreCase)
                && (string.IsNullOrEmpty(platform) || string.Equals(c.PlatformName, platform, StringComparison.OrdinalIgnoreCase))).ToList();
            configurations.TotalRecordCount = configurations.ClusterConfigurations.Count;
            return Request.CreateResponse(HttpStatusCode.OK, configurations);
        }

        #endregion


        #region Contructors

        /// <summary>
        /// construct the controller with transaction dependency
        /// </summary>
        /// <param name="hcConfigurationsTransaction"></param>
        /// <param name="clusterConfigurationTransaction"></param>
        /// <param name="serversTransaction"></param>
        public PanelConfigurationController(IHcConfigurationsTransaction hcConfigurationsTransaction,
                                            IClusterConfigurationsTransaction clusterConfigurationTransaction,
                                            IServersTransaction serversTransaction)
        {
            // The third constructor argument, the servers transaction, is taken from the container
            // but never stored, so no method can reach it.
            _hcConfigurationsTransaction = hcConfigurationsTransaction;
            _clusterConfigurationTransaction = clusterConfigurationTransaction;

        }

        #endregion
    }
}
