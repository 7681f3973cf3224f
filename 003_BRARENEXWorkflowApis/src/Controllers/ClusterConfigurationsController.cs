/*
 * Exposes HTTP endpoints that save, delete and list a user's cluster configurations, one block per
 * ClusterConfigurationsDto property. Each POST action passes SaveClusterConfiguration three
 * things: a block name, the request's IsActive flag and the body. SaveClusterConfiguration uses
 * the _clusters map to turn the block name into an (on-premises, platform, role) key. It then
 * either stores the body as JSON under ApiUserId or deletes the stored entry. The GET action works
 * the other way: it matches each stored row back to a block through the same map and fills that
 * DTO property from the row's JSON. Adding a block therefore needs an action, a DTO property and a
 * map entry that agree.
 */
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.ClusterConfigurations;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using BRARENEX.Common.Constants;
using Newtonsoft.Json;
using System.Web.Http;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [ValidateRights]
    [RoutePrefix("cluster-configurations")]
    public class ClusterConfigurationsController : BaseController
    {
        private readonly IUserPermissionsTransaction _userPermTransaction;
        /// <summary>
        /// Every save, delete and listing goes through this transaction; the controller only picks
        /// keys and shapes responses.
        /// </summary>
        private readonly IClusterConfigurationsTransaction _clusterConfigurationsTransaction;

        public ClusterConfigurationsController(IUserPermissionsTransaction userPermTransaction, IClusterConfigurationsTransaction clusterConfigurationsTransaction)
        {
            _userPermTransaction = userPermTransaction;
            _clusterConfigurationsTransaction = clusterConfigurationsTransaction;
        }

        #region Windows

        /// <summary>
        /// All POST actions share this shape; the nameof string must be a key of _clusters, or
        /// SaveClusterConfiguration throws KeyNotFoundException.
        /// </summary>
        [Route("windows/dns")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateWindowsDnsClusterConfigurations(WinClusterDns dnsClusterConfiguration)
        {
            // When IsActive is false the body's other settings are ignored and the stored block is
            // deleted instead.
            return SaveClusterConfiguration(nameof(ClusterConfigurationsDto.WinClusterDns), dnsClusterConfiguration.IsActive, dnsClusterConfiguration);
        }

        [Route("windows/web")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateWindowsWebClusterConfigurations(WinClusterWeb webClusterConfiguration)
        {
            return SaveClusterConfiguration(nameof(ClusterConfigurationsDto.WinClusterWeb), webClusterConfiguration.IsActive, webClusterConfiguration);
        }

        [Route("windows/mail")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateWindowsMailClusterConfigurations(WinClusterMail mailClusterConfiguration)
        {
            return SaveClusterConfiguration(nameof(ClusterConfigurationsDto.WinClusterMail), mailClusterConfiguration.IsActive, mailClusterConfiguration);
        }

        [Route("windows/database")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateWindowsDatabaseClusterConfigurations(WinClusterDatabase databaseClusterConfiguration)
        {
            return SaveClusterConfiguration(nameof(ClusterConfigurationsDto.WinClusterDatabase), databaseClusterConfiguration.IsActive, databaseClusterConfiguration);
        }

        [Route("windows/virtualization")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateWindowsVirtualizationClusterConfigurations(WinClusterVirtualization virtualizationClusterConfiguration)
        {
            return SaveClusterConfiguration(nameof(ClusterConfigurationsDto.WinClusterVirtualization), virtualizationClusterConfiguration.IsActive, virtualizationClusterConfiguration);
        }

        #region SharePoint
        /// <summary>
        /// The route sits under windows/ and the block is stored under platform "windows" with the
        /// SPS role.
        /// </summary>
        [Route("windows/sharepoint")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateSharePointClusterConfigurations(ClusterSharePoint sharePointClusterConfiguration)
        {
            return SaveClusterConfiguration(nameof(ClusterConfigurationsDto.ClusterSharePoint), sharePointClusterConfiguration.IsActive, sharePointClusterConfiguration);
        }
        #endregion
        #endregion

        #region Linux
        /// <summary>
        /// Linux actions mirror the Windows ones with the same role names, so their rows differ
        /// from the Windows rows only by platform "linux".
        /// </summary>
        [Route("linux/dns")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateLinuxDnsClusterConfigurations(LinClusterDns dnsClusterConfiguration)
        {
            return SaveClusterConfiguration(nameof(ClusterConfigurationsDto.LinClusterDns), dnsClusterConfiguration.IsActive, dnsClusterConfiguration);
        }

        [Route("linux/web")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateLinuxWebClusterConfigurations(LinClusterWeb webClusterConfiguration)
        {
            return SaveClusterConfiguration(nameof(ClusterConfigurationsDto.LinClusterWeb), webClusterConfiguration.IsActive, webClusterConfiguration);
        }

        [Route("linux/mail")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateLinuxMailClusterConfigurations(LinClusterMail mailClusterConfiguration)
        {
            return SaveClusterConfiguration(nameof(ClusterConfigurationsDto.LinClusterMail), mailClusterConfiguration.IsActive, mailClusterConfiguration);
        }

        [Route("linux/database")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateLinuxDatabaseClusterConfigurations(LinClusterDatabase databaseClusterConfiguration)
        {
            return SaveClusterConfiguration(nameof(ClusterConfigurationsDto.LinClusterDatabase), databaseClusterConfiguration.IsActive, databaseClusterConfiguration);
        }

        [Route("linux/virtualization")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateLinuxVirtualizationClusterConfigurations(LinClusterVirtualization virtualizationClusterConfiguration)
        {
            return SaveClusterConfiguration(nameof(ClusterConfigurationsDto.LinClusterVirtualization), virtualizationClusterConfiguration.IsActive, virtualizationClusterConfiguration);
        }
        #endregion

        #region Remote
        /// <summary>
        /// Stored as on premises with platform "remote" and role VM, which keeps it apart from the
        /// Windows and Linux VM rows.
        /// </summary>
        [Route("remote/virtualization")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateRemoteVirtualizationClusterConfigurations(RemoteClusterVirtualization virtualizationClusterConfiguration)
        {
            return SaveClusterConfiguration(nameof(ClusterConfigurationsDto.RemoteClusterVirtualization), virtualizationClusterConfiguration.IsActive, virtualizationClusterConfiguration);
        }
        #endregion
        #region Exchange

        /// <summary>
        /// The route has no platform segment, but the block is stored under platform "windows" with
        /// the EXS role.
        /// </summary>
        [Route("exchange")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateExchangeClusterConfigurations(ClusterExchange exchangeClusterConfiguration)
        {
            return SaveClusterConfiguration(nameof(ClusterConfigurationsDto.ClusterExchange), exchangeClusterConfiguration.IsActive, exchangeClusterConfiguration);
        }
        #endregion

        #region Skype for business

        [Route("skypeforbusiness")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateSkypeClusterConfigurations(ClusterSkype skypeClusterConfiguration)
        {
            return SaveClusterConfiguration(nameof(ClusterConfigurationsDto.ClusterSkype), skypeClusterConfiguration.IsActive, skypeClusterConfiguration);
        }
        #endregion
        #region Microsoft Active Directory

        [Route("activedirectory")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateActiveDirectoryClusterConfigurations(ClusterActiveDirectory activeDirectoryClusterConfiguration)
        {
            return SaveClusterConfiguration(nameof(ClusterConfigurationsDto.ClusterActiveDirectory), activeDirectoryClusterConfiguration.IsActive, activeDirectoryClusterConfiguration);
        }
        #endregion

        #region Amazon

        /// <summary>
        /// Stored with OnPremisses false and platform "amazon", unlike all the blocks above.
        /// </summary>
        [Route("amazon")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateAmazonClusterConfigurations(ClusterAmazon amazonClusterConfiguration)
        {
            return SaveClusterConfiguration(nameof(ClusterConfigurationsDto.ClusterAmazon), amazonClusterConfiguration.IsActive, amazonClusterConfiguration);
        }
        #endregion

        #region Microsoft Azure

        /// <summary>
        /// The "iaas" route writes the CloudClusterVirtualization block, kept as platform "azure"
        /// with the IAAS role.
        /// </summary>
        [Route("iaas")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateCloudVirtualizationConfigurations(CloudClusterVirtualization virClusterConfiguration)
        {
            return SaveClusterConfiguration(nameof(ClusterConfigurationsDto.CloudClusterVirtualization), virClusterConfiguration.IsActive, virClusterConfiguration);
        }
        #endregion

        #region Microsoft Office 365

        [Route("msonline")]
        [ValidateModel]
        [HttpPost]
        public HttpResponseMessage UpdateCloudMsOnlineConfigurations(ClusterMsOnline msOnlineClusterConfiguration)
        {
            return SaveClusterConfiguration(nameof(ClusterConfigurationsDto.ClusterMsOnline), msOnlineClusterConfiguration.IsActive, msOnlineClusterConfiguration);
        }
        #endregion

        [Route("")]
        [HttpGet]
        public HttpResponseMessage ListClusterConfigurations([FromUri] ClusterConfigurationSearchDto searchDto)
        {
            // A missing search object is replaced with an empty one, so the transaction is never
            // handed null.
            var configurations = _clusterConfigurationsTransaction.ListCluterConfigurations(searchDto ?? new ClusterConfigurationSearchDto());
            foreach (var configuration in configurations.ClusterConfigurations)
            {
                // Linear search of the map; a row of (true, "Windows", "dns") matches
                // WinClusterDns because platform and role ignore case, while OnPremisses must
                // match exactly. With no match, FirstOrDefault yields a default pair whose Key is
                // null.
                var block = _clusters.FirstOrDefault(c => c.Value.OnPremisses == configuration.OnPremisses
                                                          && string.Equals(c.Value.PlatformName, configuration.PlatformName, StringComparison.OrdinalIgnoreCase)
                                                          && string.Equals(c.Value.RoleName, configuration.RoleName, StringComparison.OrdinalIgnoreCase));
                // Rows with no matching block or no stored JSON are skipped, leaving that property
                // at whatever the transaction returned. If two rows match one block, the later row
                // wins.
                if (block.Key == null || string.IsNullOrEmpty(configuration.ProvidersList))
                    continue;
                // Keys come from nameof on ClusterConfigurationsDto, so this lookup finds a
                // property for every key in the map.
                var property = typeof(ClusterConfigurationsDto).GetProperty(block.Key);
                // Deserializes into the property's declared type, for example WinClusterDns for
                // the WinClusterDns block.
                var settings = JsonConvert.DeserializeObject(configuration.ProvidersList, property.PropertyType);
                // The row's ServerRoleConfigured column replaces any such value in the JSON. The
                // null-conditional skips this when the block type has no such property.
                property.PropertyType.GetProperty("ServerRoleConfigured")?.SetValue(settings, configuration.ServerRoleConfigured);
                // Reflection sets the block on the listing result, so this only works if that
                // result is a ClusterConfigurationsDto; otherwise SetValue throws.
                property.SetValue(configurations, settings);
            }
            // The listing reports success and 200 regardless of how many rows were found or
            // skipped.
            configurations.IsSuccess = true;
            return Request.CreateResponse(HttpStatusCode.OK, configurations);
        }

        #region Helpers

        /// <summary>
        /// Where each block of ClusterConfigurationsDto is kept: on premises or not, the platform and the role.
        /// </summary>
        private static readonly Dictionary<string, (bool OnPremisses, string PlatformName, string RoleName)> _clusters =
            new Dictionary<string, (bool, string, string)>
            {
                // Each key must be unique across the map, or the GET lookup would resolve every
                // matching row to the first entry. Windows and Linux share role names here, and
                // three entries share the VM role, so platform and OnPremisses are what tell these
                // apart.
                [nameof(ClusterConfigurationsDto.WinClusterDns)] = (true, "windows", nameof(UserRoles.DNS)),
                [nameof(ClusterConfigurationsDto.WinClusterWeb)] = (true, "windows", nameof(UserRoles.WEBSERVER)),
                [nameof(ClusterConfigurationsDto.WinClusterMail)] = (true, "windows", nameof(UserRoles.MLS)),
                [nameof(ClusterConfigurationsDto.WinClusterDatabase)] = (true, "windows", nameof(UserRoles.DBS)),
                [nameof(ClusterConfigurationsDto.WinClusterVirtualization)] = (true, "windows", nameof(UserRoles.VM)),
                [nameof(ClusterConfigurationsDto.ClusterSharePoint)] = (true, "windows", nameof(UserRoles.SPS)),
                [nameof(ClusterConfigurationsDto.LinClusterDns)] = (true, "linux", nameof(UserRoles.DNS)),
                [nameof(ClusterConfigurationsDto.LinClusterWeb)] = (true, "linux", nameof(UserRoles.WEBSERVER)),
                [nameof(ClusterConfigurationsDto.LinClusterMail)] = (true, "linux", nameof(UserRoles.MLS)),
                [nameof(ClusterConfigurationsDto.LinClusterDatabase)] = (true, "linux", nameof(UserRoles.DBS)),
                [nameof(ClusterConfigurationsDto.LinClusterVirtualization)] = (true, "linux", nameof(UserRoles.VM)),
                [nameof(ClusterConfigurationsDto.RemoteClusterVirtualization)] = (true, "remote", nameof(UserRoles.VM)),
                [nameof(ClusterConfigurationsDto.ClusterExchange)] = (true, "windows", nameof(UserRoles.EXS)),
                [nameof(ClusterConfigurationsDto.ClusterSkype)] = (true, "windows", nameof(UserRoles.SFB)),
                [nameof(ClusterConfigurationsDto.ClusterActiveDirectory)] = (true, "windows", nameof(UserRoles.AD)),
                [nameof(ClusterConfigurationsDto.ClusterAmazon)] = (false, "amazon", nameof(UserRoles.AMS)),
                [nameof(ClusterConfigurationsDto.CloudClusterVirtualization)] = (false, "azure", nameof(UserRoles.IAAS)),
                [nameof(ClusterConfigurationsDto.ClusterMsOnline)] = (false, "office365", nameof(UserRoles.O365))
            };

        /// <summary>
        /// Saves the block's settings as the caller when it is active, and deletes its configuration when not.
        /// </summary>
        private HttpResponseMessage SaveClusterConfiguration(string block, bool isActive, object settings)
        {
            // The indexer throws KeyNotFoundException for an unknown block, which surfaces as an
            // unhandled error rather than a status object.
            var cluster = _clusters[block];
            // Only the add/update path sends settings; it serializes the whole request body,
            // including IsActive, as JSON. That JSON is what the GET action later deserializes
            // back into the block type.
            var status = isActive
                ? _clusterConfigurationsTransaction.AddUpdateClusterConfigurations(ApiUserId, cluster.OnPremisses, cluster.PlatformName, cluster.RoleName, JsonConvert.SerializeObject(settings))
                : _clusterConfigurationsTransaction.DeleteClusterConfigurations(ApiUserId, cluster.OnPremisses, cluster.PlatformName, cluster.RoleName);
            // A negative ReturnCode is failure and zero or more is success. For example, -1 gives
            // IsSuccess false and a 500 response.
            status.IsSuccess = status.ReturnCode >= 0;
            status.HttpStatus = status.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.InternalServerError;
            // The status object is the response body for both success and failure, so clients read
            // ReturnCode from it either way.
            return Request.CreateResponse(status.HttpStatus, status);
        }

        #endregion
    }
}
