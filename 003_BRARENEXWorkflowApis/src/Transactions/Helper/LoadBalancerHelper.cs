/*
 * Chooses the ServerId on which a customer's new website, database or virtual machine is placed,
 * and returns 0 when no candidate qualifies. Each public method first resolves the user's profile
 * and reads its auto-settings entry. When that entry is "on", the choice comes from role-based
 * server lists filtered by free space, and a free dedicated server takes priority. Otherwise the
 * first three methods fall back to data-center or customer-specific lookups. All data comes
 * through the two injected transactions, and private helpers number new virtual machines, map
 * candidate servers to the profile's web servers and collect API-node servers from the profile's
 * clusters.
 */
using System.Linq;
using System.Web.Http;
using Autofac.Core;
using Autofac.Features.AttributeFilters;
using System.Runtime.CompilerServices;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Hooks.Interfaces;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Controllers;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Transactions.Helper
{
    /// <summary>
    /// Each public method returns a ServerId, and 0 means no server was chosen.
    /// </summary>
    public class LoadBalancerHelper
    {
        #region Private properties
        /// <summary>
        /// Source of every server, data-center, template, website and virtual-machine lookup used
        /// below.
        /// </summary>
        private readonly IServersTransaction _serversTransaction;
        /// <summary>
        /// Reads per-profile settings: the auto-settings switch that picks the branch in each
        /// public method, and the excess-node setting used for virtual machines.
        /// </summary>
        private readonly ICustomerSettingTransaction _customerSettingTransaction;

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor to inject instances
        /// </summary>
        /// <param name="serversTransaction">IServersTransaction</param>
        /// <param name="customerSettingTransaction">ICustomerSettingTransaction</param>

        public LoadBalancerHelper(IServersTransaction serversTransaction, ICustomerSettingTransaction customerSettingTransaction)
        {
            _serversTransaction = serversTransaction;
            _customerSettingTransaction = customerSettingTransaction;
        }
        #endregion
        /// <summary>
        /// Picks a server for a role. With auto settings on, a free dedicated server wins.
        /// Otherwise the dedicated server is preferred only if it is also in the role's free list;
        /// failing that, the last free server of the role is taken. With auto settings off, the
        /// last data center for serverRoleId and providerName is taken.
        /// </summary>
        public int GetSeverRoleId(int userId, int serverRoleId, string serverRole, string providerName, bool assumeAuto = false)
        {
            // The literal text "null", in any case, is treated the same as a missing provider.
            if (string.IsNullOrEmpty(providerName) || providerName.ToLower().Equals("null"))
                providerName = string.Empty;
            var customerBase = new CustomerBase(userId);
            var profileId = customerBase.GetProfileIdBasedOnUserId();
            var customerSettings = _customerSettingTransaction.GetByEntityAndProfileId(ProvisioningConstants.FriendlyNameAutoSettings, profileId);
            // Auto placement applies only when the profile's setting exists and equals "on",
            // ignoring case; a missing setting falls through to the data-center branch.
            if (customerSettings != null && customerSettings.attributeValue.ToLower() == "on")
            {
                var servers = _serversTransaction.GetServerInformationByRole(serverRole);
                // Keeps only dedicated servers with free space, highest ServerId first; with ids 3
                // and 7 the candidate is 7.
                var dedicatedServers = _serversTransaction.GetDedicatedServerInformationByRole(serverRole).Where(a => a.hasAvailableSpace).OrderByDescending(a=>a.ServerId).ToList();
                if (servers != null)
                {
                    servers = servers.Where(a => a.hasAvailableSpace).ToList();
                    if (dedicatedServers.Any())
                    {
                        // The dedicated server is returned directly when nothing is taken yet or
                        // when spaceTaken equals spaceToOccupy.
                        var dedicatedServer = dedicatedServers.FirstOrDefault();
                        //If dedicated server is free for the user
                        if (dedicatedServer.spaceTaken == dedicatedServer.spaceToOccupy || dedicatedServer.spaceTaken < 1)
                            return dedicatedServer.ServerId;
                        // Narrowing happens only when the dedicated server is also among the free
                        // role servers; otherwise the full free list stays, so this step never
                        // empties the candidates.
                        var matchingServers = servers.Where(s => s.ServerId == dedicatedServer.ServerId).ToList();
                        if (matchingServers.Any())
                            servers = matchingServers;
                    }
                    // Reloads and re-filters the role list when no free server survived.
                    if (!servers.Any())
                    {
                        servers = _serversTransaction.GetServerInformationByRole(serverRole);
                        servers = servers.Where(a => a.hasAvailableSpace).ToList();
                    }
                    if (servers != null && servers.Any())
                    {
                        // A stack built from a list pushes its items in order, so Pop returns the
                        // list's last item: for ServerIds [4, 9, 12] the result is 12.
                        var serversStack = new Stack<ServerDto>(servers);
                        return serversStack.Pop().ServerId;
                    }
                }
            }
            else
            {
                // With auto settings off or missing, candidates come from data centers for the
                // role id and provider; an empty provider is passed as well.
                var datacenters = _serversTransaction.GetWithServerRoleId(serverRoleId, providerName);
                if (datacenters.Any())
                {
                    // As above, Pop yields the last data center in the returned list.
                    var datacentersStack = new Stack<DataCenterOVHDetailModel>(datacenters);
                    var datacenter = datacentersStack.Pop();
                    return datacenter.ServerId;
                }
            }
            // 0 signals that no server qualified, including when the auto branch got no role list
            // at all.
            return 0;
        }

        /// <summary>
        /// Database variant. It applies the same dedicated-server rule, then tries to place the
        /// database on the same server as the user's website. Next it tries a node that
        /// GetServerByUserAssumedNodes picks for that website server. Finally it falls back to the
        /// last free server of the role.
        /// </summary>
        public int GetSeverRoleIdForDatabase(int userId, int serverRoleId, string serverRole, string providerName, int websiteServerId = 0, bool assumeAuto = false)
        {
            // Intentionally putting code here so websites & database could be optimized for each other
            if (string.IsNullOrEmpty(providerName) || providerName.ToLower().Equals("null"))
                providerName = string.Empty;

            var customerBase = new CustomerBase(userId);
            var profileId = customerBase.GetProfileIdBasedOnUserId();
            var customerSettings = _customerSettingTransaction.GetByEntityAndProfileId(ProvisioningConstants.FriendlyNameAutoSettings, profileId);
            if (customerSettings != null && customerSettings.attributeValue.ToLower() == "on")
            {
                var servers = _serversTransaction.GetServerInformationByRole(serverRole);
                var dedicatedServers = _serversTransaction.GetDedicatedServerInformationByRole(serverRole).Where(a => a.hasAvailableSpace).OrderByDescending(a=>a.ServerId).ToList();
                if (servers != null)
                {
                    servers = servers.Where(a => a.hasAvailableSpace).ToList();
                    if (dedicatedServers.Any())
                    {
                        var dedicatedServer = dedicatedServers.FirstOrDefault();
                        //If dedicated server is free for the user
                        if (dedicatedServer.spaceTaken == dedicatedServer.spaceToOccupy || dedicatedServer.spaceTaken < 1)
                            return dedicatedServer.ServerId;
                        // Unlike GetSeverRoleId, this narrowing is unconditional. The list is
                        // therefore empty when the dedicated server is not among the free role
                        // servers, and the website match below then finds nothing.
                        servers = servers.Where(s => s.ServerId == dedicatedServer.ServerId).ToList();
                    }
                    
                    var website = new Models.Website.WebsiteDto();
                    // A websiteServerId of 0 means none was supplied: the first of the profile's
                    // websites is used, and with no websites the new WebsiteDto's own ServerId is
                    // looked up.
                    if (websiteServerId == 0)
                    {
                        //Assumption is always that user has only 1 website
                        var websites = _serversTransaction.GetWebserverIdOfUserWebsites(profileId);
                        if (websites.Length > 0)
                        {
                            website = websites[0];
                        }
                    }
                    else
                    {
                        website.ServerId = websiteServerId;
                    }
                    // A single-element list of site server ids, passed below both joined with
                    // commas and as an array.
                    var sites = new int[1];
                    sites[0] = website.ServerId;
                    var websiteServer = _serversTransaction.GetServerInformationById(website.ServerId);
                    if (websiteServer != null)
                    {
                        // Co-location: if the website's server is itself a free candidate, the
                        // database goes there.
                        var matchingServers = servers.Where(s => s.ServerId == websiteServer.ServerId).ToList();
                        if (matchingServers.Any())
                            return matchingServers.FirstOrDefault().ServerId;
                        // Otherwise the website server, role and site list go to
                        // GetServerByUserAssumedNodes, and only a positive ServerId from it is
                        // accepted.
                        var assumedServer = _serversTransaction.GetServerByUserAssumedNodes(websiteServer.ServerId, serverRole, string.Join(",", sites), true, sites);
                        if (assumedServer != null)
                        {
                            if (assumedServer.ServerId > 0)
                                return assumedServer.ServerId;
                        }
                    }
                    if (dedicatedServers.Any())
                    {
                        var dedicatedServer = dedicatedServers.FirstOrDefault();
                        if (dedicatedServer.spaceTaken < 1)
                            return dedicatedServer.ServerId;
                    }
                    // The candidate list narrowed above is discarded: the fallback reloads all
                    // free servers of the role and returns the last one.
                    servers = _serversTransaction.GetServerInformationByRole(serverRole);
                    servers = servers.Where(a => a.hasAvailableSpace).ToList();
                    if (servers != null && servers.Any())
                    {
                        var serversStack = new Stack<Models.Servers.ServerDto>(servers);
                        if (serversStack.Count > 0)
                        {
                            return serversStack.Pop().ServerId;
                        }
                    }
                }
            }
            else
            {
                // With auto settings off, the same data-center rule as GetSeverRoleId applies.
                var datacenters = _serversTransaction.GetWithServerRoleId(serverRoleId, providerName);
                if (datacenters.Any())
                {
                    var datacentersStack = new Stack<DataCenterOVHDetailModel>(datacenters);
                    var datacenter = datacentersStack.Pop();
                    return datacenter.ServerId;
                }
            }
            return 0;
        }

        /// <summary>
        /// Picks the node on which a new virtual machine is placed
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="serverRoleId"></param>
        /// <param name="providerName">Cloud provider - OVH or Azure to identify nodes on which vm is going to be placed</param>
        /// <returns></returns>
        public int GetSeverRoleIdForVirtualization(int userId, int serverRoleId, string providerName, int reqHardDriveSize, int reqRamSize, int reqCpuCores, int baseOsTypeId, ref int templateId, ref string errorCode)
        {
            // Places a virtual machine on an API node, subject to provider, capacity,
            // dedicated-server, cluster and OS-template checks. templateId and errorCode are
            // written only on some paths, so on the others callers keep the values they passed in.
            if (string.IsNullOrEmpty(providerName) || providerName.ToLower().Equals("null"))
                providerName = string.Empty;
            // The role is fixed to API nodes; serverRoleId is used only in the branch without auto
            // settings.
            const string serverRole = ProvisioningConstants.APINode;
            List<ServerDto> preferredServers;
            var customerBase = new CustomerBase(userId);
            var profileId = customerBase.GetProfileIdBasedOnUserId();
            var customerSettings = _customerSettingTransaction.GetByEntityAndProfileId(ProvisioningConstants.FriendlyNameAutoSettings, profileId);
            // Template values are loaded before the branch and feed the OS-template filter near
            // the end of the auto branch.
            var templates = _serversTransaction.GetTemplates().Result.Select(t => t.Value).ToList();
            if (customerSettings != null && customerSettings.attributeValue.ToLower() == "on")
            {
                preferredServers = _serversTransaction.GetServerInformationByRole(serverRole);
                var dedicatedServers = _serversTransaction.GetDedicatedServerInformationByRole(serverRole).Where(a => a.hasAvailableSpace).OrderByDescending(a=>a.ServerId).ToList();
                if (preferredServers != null)
                {
                    // The provider match is a case-insensitive substring test. An empty provider
                    // name matches every server; a server with no providerName matches only that.
                    preferredServers = preferredServers.Where(a => (a.providerName ?? "").ToLower().Contains(providerName.ToLower())).ToList();
                    
                    // Keeps only servers that can hold the requested disk, RAM and CPU cores.
                    preferredServers = _serversTransaction.FilterWithAvailableSpace(reqHardDriveSize, reqRamSize, reqCpuCores, preferredServers);
                    //If customer has dedicated server
                    if (dedicatedServers.Any())
                    {
                        var dedicatedServer = dedicatedServers.FirstOrDefault();
                        //If dedicated server is free for the user
                        if (dedicatedServer.spaceTaken == dedicatedServer.spaceToOccupy || dedicatedServer.spaceTaken < 1)
                        {
                            var sites = new List<int>();
                            var dedicatedv2 = dedicatedServers.ToList();
                            // Every free dedicated server is tried in ServerId-descending order.
                            // One counts only when it holds other sections of the profile and also
                            // passed the provider and capacity filters.
                            foreach (var dedicatedServerV2 in dedicatedv2)
                            {
                                //Assumption is always that user has only 1 website
                                var preferredServer = preferredServers.FirstOrDefault(a => a.ServerId == dedicatedServerV2.ServerId);

                                if (dedicatedServerV2.hasOtherSectionsOfProfile && preferredServer != null)
                                {
                                    // The profile's web server ids feed
                                    // ServerRoleIdBasedOnServerRole, which maps candidate
                                    // ServerIds to web server ids with the same role.
                                    sites = _serversTransaction.GetIdewebserverIdBasedOnProfile(profileId);
                                    var serverRoleIds = ServerRoleIdBasedOnServerRole(preferredServers, sites.ToArray());
                                    // With no role mapping for this preferred server, no web
                                    // server matches and the cluster search below decides.
                                    var initalIds = serverRoleIds.TryGetValue(preferredServer.ServerId, out var mappedId) ? mappedId : (long?)null;
                                    var websites = _serversTransaction.GetWebserverIdOfUserWebsites(profileId);
                                    var website = new Models.Website.WebsiteDto();
                                    if (websites.Length > 0)
                                    {
                                        website = websites[0];
                                    }

                                    var requiredServers = new List<Models.Servers.ServerDto>();
                                    // When the preferred server maps to the server hosting the
                                    // profile's first website, that preferred server is kept if it
                                    // still has free space.
                                    if (initalIds == website.ServerId)
                                    {
                                        requiredServers = preferredServers.Where(p => p.hasAvailableSpace && p.ServerId == preferredServer.ServerId).ToList();
                                    }
                                    if (!requiredServers.Any())
                                    {
                                        // Fallback: API-node servers found through the profile's
                                        // centralized farm clusters, at most one per cluster.
                                        var vccms = _serversTransaction.GetCentralizedFarmsCluster(profileId);
                                        var serversForAPi = SiteEntitiesStartingServerRoleId(vccms);
                                        if (serversForAPi.Any())
                                        {
                                            // Replacing templates here also changes the
                                            // OS-template filter applied after the
                                            // dedicated-server block, whenever nothing is returned
                                            // from this loop.
                                            templates = _serversTransaction.GetWithBaseOsTemplate(ProvisioningConstants.WindowsOperatingSystem, ProvisioningConstants.APINodeRoleId);
                                            requiredServers.AddRange(_serversTransaction.FilterWithAvailableSpace(reqHardDriveSize, reqRamSize, reqCpuCores, serversForAPi));
                                            // The first of these with free space is returned; if
                                            // none has space, the loop moves on to the next
                                            // dedicated server.
                                            var datacenter = requiredServers.FirstOrDefault(a => a.hasAvailableSpace == true);
                                            if (datacenter != null)
                                            {
                                                return datacenter.ServerId;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // After the dedicated checks, only the dedicated server stays a candidate.
                        // If it did not pass the earlier filters, the list becomes empty.
                        preferredServers = preferredServers.Where(s => s.ServerId == dedicatedServer.ServerId).ToList();
                    }
                    // Narrows to servers offering a template for baseOsTypeId.
                    preferredServers = _serversTransaction.GetServerByOsTemplateTypeId(templates, baseOsTypeId, preferredServers);
                    // A profileId of 0 gives an empty domain; otherwise the id is prefixed to the
                    // subscription domain name, so profile 42 yields "42" followed by that name.
                    var domain = profileId == 0 ? "" : string.Concat(profileId, customerBase.InfraSubscriptionDomainName());
                    errorCode = VmUniqueName.GetErrorCodes(domain, "-virtualmachine");
                    // Stamps the next virtual-machine number on the first candidate, which is also
                    // the server returned, together with its template.
                    preferredServers = WithUnqiueVmId(preferredServers, profileId);
                    if (preferredServers.Count > 0)
                    {
                        templateId = preferredServers.FirstOrDefault().iaaSTemplateTypesId;
                        return preferredServers.FirstOrDefault().ServerId;
                    }
                }
            }
            else
            {
                // Without auto settings, a server already tied to this customer and role id wins.
                var customerOVHSeverRole = _serversTransaction.GetServerInformationByCusomerForProviderName(userId, serverRoleId);
                if (customerOVHSeverRole != null && customerOVHSeverRole.ServerId > 0)
                    return customerOVHSeverRole.ServerId;
                // Next comes the profile's excess-node setting: when it reports free space, its
                // value is parsed as the ServerId, and int.Parse throws on non-numeric text.
                var iaasExcessNode = _customerSettingTransaction.GetSettingValue(FriendlyNameKeyConstants.CUSTOMERSIAASEXCESSNODE, profileId);
                if (iaasExcessNode.hasAvailableSpace)
                    return int.Parse(iaasExcessNode.value);
                // The API-node list serves only as an emptiness check and as the last-resort
                // choice, its last element.
                var serversList = new Stack<Models.Servers.ServerDto>(_serversTransaction.GetServerInformationByRole(serverRole));
                if (serversList.Any())
                {
                    // Candidates are fetched by role id, and the error code here uses the plain
                    // profile id rather than the domain-based name from the auto branch.
                    preferredServers = _serversTransaction.GetWithServerRoleId(serverRoleId);
                    errorCode = VmUniqueName.GetErrorCodes(profileId.ToString(), "-virtualmachine");
                    preferredServers = WithUnqiueVmId(preferredServers, profileId);
                    if (preferredServers.Count > 0)
                    {
                        // templateId is taken from the first candidate with free space, the server
                        // returned below.
                        templateId = preferredServers.FirstOrDefault(a => a.hasAvailableSpace)?.iaaSTemplateTypesId ?? templateId;
                        // Only free candidates remain; if none has space, 0 is returned even
                        // though candidates existed.
                        preferredServers = preferredServers.Where(a => a.hasAvailableSpace).ToList();
                        return preferredServers.FirstOrDefault()?.ServerId ?? 0;
                    }
                    else
                    {
                        // With no role-id candidates, the last API node of the list is returned
                        // without a space check.
                        return serversList.Pop().ServerId;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// When the profile's auto setting is "on", returns the first database node with free
        /// space, in the order GetServerInformationByRole gives; otherwise returns 0.
        /// </summary>
        public int GetDbSeverRoleIdAndInstanceForAutoSignup(int userId, int websiteServerId, ref string instanceName)
        {
            var customerBase = new CustomerBase(userId);
            var customerProfileId = customerBase.GetProfileIdBasedOnUserId();
            var customerSettings = _customerSettingTransaction.GetByEntityAndProfileId(ProvisioningConstants.FriendlyNameAutoSettings, customerProfileId);
            if (customerSettings != null && customerSettings.attributeValue.ToLower() == "on")
            {
                var servers = _serversTransaction.GetServerInformationByRole(ProvisioningConstants.DatabaseNode).Where(a => a.hasAvailableSpace).ToList();
                if (servers.Any())
                {
                    return servers.FirstOrDefault().ServerId;
                }
            }
            return 0;
        }
        
        #region Private Methods
        /// <summary>
        /// Writes the next virtual-machine number onto the first server of the list, changing that
        /// object in place, and returns the same list. Null or empty input comes back unchanged.
        /// </summary>
        private List<Models.Servers.ServerDto> WithUnqiueVmId(List<Models.Servers.ServerDto> preferredServers, int profileId)
        {
            if (preferredServers?.Count > 0)
            {
                var customerVirtualMachines = _serversTransaction.GetVirtualMachinesByProfileId(profileId);
                if (customerVirtualMachines.Any() == false)
                {
                    // The profile's first virtual machine is numbered "1".
                    preferredServers.FirstOrDefault().iaaSVmUniqueId = "1";
                }
                else
                {
                    // The number comes from the third dash-separated part of each existing
                    // vmUniqueId, so parts 3 and 5 give 6. A null vmUniqueId yields a null part,
                    // which Convert.ToInt32 reads as 0.
                    var ids = customerVirtualMachines.Select(a => a.vmUniqueId?.Split('-')[2]).ToList();
                    var unique = ids.Distinct();
                    var vmHighId = unique.Max(a => Convert.ToInt32(a)) + 1;
                    preferredServers.FirstOrDefault().iaaSVmUniqueId = vmHighId.ToString();
                }
            }
            return preferredServers;
        }

        /// <summary>
        /// Maps candidate ServerIds to the ServerIds of web servers with the same server role. The
        /// pre-filter compares roles with exact case and the per-web-server match ignores case, so
        /// a candidate must match exactly to be mapped. Example: candidate 5 and web server 9 that
        /// share one role give {5: 9}. When several candidates share a role, only the first is
        /// mapped.
        /// </summary>
        private Dictionary<long, long> ServerRoleIdBasedOnServerRole(List<ServerDto> serverDtos, int[] siteServerIds)
        {
            var webServers = _serversTransaction.GetServerInformationById(siteServerIds);
            var requiredServerRoles = serverDtos.Where(w => webServers.Any(a => w.serverRole == a.serverRole));
            var serverRoleIds = new Dictionary<long, long>();
            // Materializes the filtered candidates once, so the per-web-server lookups below do
            // not re-run the query.
            var serverDtoItems = requiredServerRoles as IList<ServerDto> ?? requiredServerRoles.ToList();
            if (serverDtoItems.Any())
            {
                foreach (var serverRole in webServers)
                {
                    var dtos = serverDtoItems.Where(a =>0 == string.Compare(a.serverRole, serverRole.serverRole, StringComparison.OrdinalIgnoreCase)).ToList();
                    if (dtos.Any())
                        serverRoleIds.Add(dtos.FirstOrDefault().ServerId, serverRole.ServerId);
                }
            }
            return serverRoleIds;
        }

        /// <summary>
        /// For each cluster group, looks up an API server for the group's entry with the lowest
        /// ServerRoleId, falling back to the user-assumed-nodes lookup. Only servers with a nonzero
        /// ServerId are collected. Null input returns null, and an empty array returns an empty
        /// list.
        /// </summary>
        private IList<ServerForVirtualMachineDto> SiteEntitiesStartingServerRoleId(IGrouping<string, ServerRelatedSiteEntityDetailDto>[] websiteIdBasedOnCluster)
        {
            if (websiteIdBasedOnCluster != null)
            {
                var installationIds = new List<int>();
                var serversForAPi = new List<ServerForVirtualMachineDto>();
                foreach (var vccm in websiteIdBasedOnCluster)
                {
                    if (!string.IsNullOrEmpty(JsonConvert.SerializeObject(vccm)))
                    {
                        // The entry with the lowest ServerRoleId decides the server and role
                        // passed to the lookup.
                        var sites = vccm.OrderBy(a => a.ServerRoleId).ToList();
                        var site = sites.FirstOrDefault();
                        var servers = _serversTransaction.GetServerByServerRoleIdWithUserPreference(site.ServerId, site.ServerRoleId, "DSAzure", string.Join(",", installationIds.ToArray()));
                        if (servers.ServerId != 0)
                        {
                            // A found server gets ".cloud" appended to its vmCenterExternalId, or
                            // an empty string when it has none.
                            servers.vmCenterExternalId = servers.vmCenterExternalId != null ? servers.vmCenterExternalId + ".cloud" : "";
                        }
                        else
                        {
                            // Fallback lookup when the preference lookup returns ServerId 0.
                            servers = _serversTransaction.GetVmServerByUserAssumedNodes(site.ServerId, string.Join(",", installationIds.ToArray()));
                            if (servers.ServerId != 0)
                            {
                                servers.vmCenterExternalId = servers.vmCenterExternalId != null ? servers.vmCenterExternalId + ".cloud" : "";
                            }
                        }
                        // Servers still at ServerId 0 after both lookups are left out.
                        if (servers.ServerId != 0)
                        {
                            serversForAPi.Add(servers);
                        }
                    }
                }
                return serversForAPi;
            }
            return null;
        }

        #endregion
    }
}
