/*
 * Writes and lists cluster configurations in the workflow database. The add and delete methods
 * each open a WorkflowScope and call a database procedure through ExecuteStoredProc with Npgsql
 * parameters. They put the procedure's return value in a StatusDto. When the role name parses to
 * DKManage, they also replace or remove the cluster's row in the provisioningendpoint table while
 * that scope is still open. The list methods read through the scope's
 * ClusterConfigurationsRepository, which filters, counts, sorts and pages in memory; the limited
 * list then blanks two stored fields on each returned item. ExecuteStoredProc and
 * ProvisioningEndpoints both act on UnitOfWorkScope.Current, so they are called only inside an
 * open scope.
 */
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Models.ClusterConfigurations;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using Npgsql;
using System.Linq;
using BRARENEX.Common.Constants;
using Newtonsoft.Json;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Provisioning.Endpoints;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class ClusterConfigurationsTransaction : TransactionBase, IClusterConfigurationsTransaction
    {
        public BRARENEX.Workflow.Apis.Transactions.Interfaces.ILicenseTransaction License { get; set; }

        public StatusDto AddUpdateClusterConfigurations(int addedBy, bool onPremisses, string platformName, string roleName, string providerList, object obj = null)
        {
            StatusDto statusDto;

            using (var scope = CreateReadOnlyWorkflowScope())
            {
                scope.SetAutoComplete();
                statusDto = new StatusDto();

                var parameters = new List<NpgsqlParameter>();
                // Keep this order: ExecuteStoredProc writes the parameter names into the command
                // text in list order.
                parameters.Add(new NpgsqlParameter("@pAddedBy", DbType.Int32) { Value = addedBy });
                parameters.Add(new NpgsqlParameter("@pOnPremisses", DbType.Boolean) { Value = onPremisses });
                parameters.Add(new NpgsqlParameter("@pPlatformName", DbType.String) { Value = platformName });
                parameters.Add(new NpgsqlParameter("@pRoleName", DbType.String) { Value = roleName });
                parameters.Add(new NpgsqlParameter("@pProviderList", DbType.String) { Value = providerList });

                var outParameters = new Dictionary<string, object>();

                // The command text becomes "CreateClusterConfiguration @pAddedBy, @pOnPremisses,
                // @pPlatformName, @pRoleName, @pProviderList".
                var response = ExecuteStoredProc("CreateClusterConfiguration", parameters, out outParameters);

                // The cast unboxes, so the procedure's result must come back as an int.
                var returnValue = response == null ? -1 : (int)response.ReturnValue;

                statusDto.ReturnCode = returnValue;

                // roleName must name a UserRoles member, ignoring case (so "dkmanage" matches).
                // Otherwise Enum.Parse throws an ArgumentException, and that happens after the
                // procedure has already run.
                if ((UserRoles)Enum.Parse(typeof(UserRoles), roleName, true) == UserRoles.DKManage)
                {
                    // For DKManage, obj must expose publishEventsEndpoint, publishDataEndpoint and
                    // notificationEndpoint, which are bound at run time through dynamic. UserName
                    // is the provider list with double quotes removed, e.g. "a","b" becomes a,b.
                    GetProvisioingEndpoints().AddUpdate(new ProvisioningEndpointDto
                                                            {
                                                                EntityType = (int)EntityTypes.Cluster,
                                                                EntityName = platformName,
                                                                RoleName = roleName,
                                                                UserName = (providerList ?? string.Empty).Replace("\"", string.Empty),
                                                                EventPublishEndpoint = ((dynamic)obj).publishEventsEndpoint,
                                                                DataPublishEndpoint = ((dynamic)obj).publishDataEndpoint,
                                                                NotificationPublishEndpoint = ((dynamic)obj).notificationEndpoint
                                                            });
                }
            }

            return statusDto;
        }

        public StatusDto DeleteClusterConfigurations(int deletedBy, bool onPremisses, string platformName, string roleName)
        {
            StatusDto statusDto;

            using (var scope = CreateReadOnlyWorkflowScope())
            {
                scope.SetAutoComplete();

                statusDto = new StatusDto();

                var parameters = new List<NpgsqlParameter>();
                parameters.Add(new NpgsqlParameter("@pDeletedBy", DbType.Int32) { Value = deletedBy });
                parameters.Add(new NpgsqlParameter("@pOnPremisses", DbType.Boolean) { Value = onPremisses });
                parameters.Add(new NpgsqlParameter("@pPlatformName", DbType.String) { Value = platformName });
                parameters.Add(new NpgsqlParameter("@pRoleName", DbType.String) { Value = roleName });

                var outParameters = new Dictionary<string, object>();

                // The command text is "DeleteClusterConfiguration @pDeletedBy, @pOnPremisses,
                // @pPlatformName, @pRoleName".
                var response = ExecuteStoredProc("DeleteClusterConfiguration", parameters, out outParameters);

                var returnValue = response == null ? -1 : (int)response.ReturnValue;

                statusDto.ReturnCode = returnValue;

                // This is the same role check as on add, with the same rule that roleName must
                // parse.
                if ((UserRoles)Enum.Parse(typeof(UserRoles), roleName, true) == UserRoles.DKManage)
                {
                    // Removes only Cluster-type endpoint rows whose entity name is platformName.
                    GetProvisioingEndpoints().Delete(platformName);
                }
            }

            return statusDto;
        }

        public ClusterConfigurationsDto ListCluterConfigurations(ClusterConfigurationSearchDto searchDto)
        {
            ClusterConfigurationsDto responseDto;

            using (var uowScope = CreateReadOnlyWorkflowScope())
            {
                // searchDto must be non-null. totalRecordCount is the number of all matches before
                // paging, so a caller can show page counts alongside one page of rows.
                var clusterConfigurations = uowScope.Repositories.ClusterConfigurations.GetAllClusterConfigurations(
                        searchDto.SearchText,
                        searchDto.Sort,
                        searchDto.PageIndex,
                        searchDto.PageSize,
                        out int totalRecordCount, searchDto.OnPremises, searchDto.CheckOnPremises).ToList();

                responseDto = new ClusterConfigurationsDto
                {
                    TotalRecordCount = totalRecordCount,
                    ClusterConfigurations = clusterConfigurations,
                };
            }

            return responseDto;
        }

        public ClusterConfigurationsDto ListLimitedCluterConfigurations(ClusterConfigurationSearchDto searchDto)
        {
            ClusterConfigurationsDto responseDto;

            using (var uowScope = CreateReadOnlyWorkflowScope())
            {
                // This has the same filtering, count and paging as ListCluterConfigurations, but
                // ProvidersList and ConfigurationXml come back null on every item.
                var clusterConfigurations = uowScope.Repositories.ClusterConfigurations.GetAllLimitedClusterConfigurations(
                        searchDto.SearchText,
                        searchDto.Sort,
                        searchDto.PageIndex,
                        searchDto.PageSize,
                        out int totalRecordCount, searchDto.OnPremises, searchDto.CheckOnPremises).ToList();

                responseDto = new ClusterConfigurationsDto
                {
                    TotalRecordCount = totalRecordCount,
                    ClusterConfigurations = clusterConfigurations,
                };
            }

            return responseDto;
        }

        #region Data

        /// <summary>
        /// A unit of work over the workflow database, with the named repositories the lists read.
        /// </summary>
        private WorkflowScope CreateReadOnlyWorkflowScope()
        {
            return new WorkflowScope();
        }

        /// <summary>
        /// Runs the procedure (its PostgreSQL function) in the current unit of work with the
        /// parameters in their order; the response holds its return value.
        /// </summary>
        private StoredProcResponse ExecuteStoredProc(string procName, List<NpgsqlParameter> parameters, out Dictionary<string, object> outParameters)
        {
            // For the add call, the procedure name and the comma-joined parameter names form the
            // command text, and the parameters are passed as an array.
            var returnValue = UnitOfWorkScope.Current.Execute(procName + " " + string.Join(", ", parameters.Select(p => p.ParameterName)), parameters.ToArray());
            // Only parameters whose Direction is not Input are collected. Both callers pass Input
            // parameters only, so this dictionary comes back empty for them.
            outParameters = parameters.Where(p => p.Direction != ParameterDirection.Input).ToDictionary(p => p.ParameterName, p => p.Value);
            return new StoredProcResponse { ReturnValue = returnValue };
        }

        /// <summary>
        /// The provisioning endpoints registered for clusters (provisioningendpoint table).
        /// </summary>
        private ProvisioningEndpoints GetProvisioingEndpoints()
        {
            return new ProvisioningEndpoints();
        }

        private class StoredProcResponse
        {
            public object ReturnValue { get; set; }
        }

        private class WorkflowScope : UnitOfWorkScope
        {
            /// <summary>
            /// Returns the scope itself, so callers can write
            /// scope.Repositories.ClusterConfigurations.
            /// </summary>
            public WorkflowScope Repositories => this;

            /// <summary>
            /// Each access builds a new wrapper over the scope's ClusterConfiguration repository.
            /// </summary>
            public ClusterConfigurationsRepository ClusterConfigurations => new ClusterConfigurationsRepository(Repository<ClusterConfiguration>());
        }

        /// <summary>
        /// The cluster configurations not deleted, filtered, sorted and paged in memory.
        /// </summary>
        private class ClusterConfigurationsRepository
        {
            private readonly Repository<ClusterConfiguration> _repository;

            public ClusterConfigurationsRepository(Repository<ClusterConfiguration> repository)
            {
                _repository = repository;
            }

            public IEnumerable<ClusterConfiguration> GetAllClusterConfigurations(string searchText, string sort, int pageIndex, int pageSize, out int totalRecordCount, bool onPremisses, bool checkOnPremises)
            {
                // Keeps rows with no DeletedBy. OnPremisses is matched only when checkOnPremises
                // is true. A non-empty searchText must occur, ignoring case, in RoleName or
                // PlatformName, with null names treated as empty.
                var configurations = _repository.Where(c => c.DeletedBy == null && (!checkOnPremises || c.OnPremisses == onPremisses)
                                                            && (string.IsNullOrEmpty(searchText)
                                                                || (c.RoleName ?? string.Empty).IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0
                                                                || (c.PlatformName ?? string.Empty).IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0)).ToList();
                // The count is taken before paging, so it covers every match.
                totalRecordCount = configurations.Count;
                // A sort of "PlatformName", in any case, orders by platform then role; any other
                // value, including null, orders by role then platform.
                var sorted = string.Equals(sort, "PlatformName", StringComparison.OrdinalIgnoreCase)
                    ? configurations.OrderBy(c => c.PlatformName).ThenBy(c => c.RoleName)
                    : configurations.OrderBy(c => c.RoleName).ThenBy(c => c.PlatformName);
                // pageIndex is zero-based and negative values count as 0. For example, 25 matches,
                // pageIndex 2 and pageSize 10 skip 20 and return 5 rows with a total of 25. A
                // pageSize of 0 or less returns every match.
                return pageSize > 0 ? sorted.Skip(Math.Max(pageIndex, 0) * pageSize).Take(pageSize) : sorted;
            }

            /// <summary>
            /// The same list without the configurations' stored settings.
            /// </summary>
            public IEnumerable<ClusterConfiguration> GetAllLimitedClusterConfigurations(string searchText, string sort, int pageIndex, int pageSize, out int totalRecordCount, bool onPremisses, bool checkOnPremises)
            {
                // ToList fixes the page into a list, so the items cleared below are the same
                // objects that are returned. totalRecordCount passes through unchanged.
                var configurations = GetAllClusterConfigurations(searchText, sort, pageIndex, pageSize, out totalRecordCount, onPremisses, checkOnPremises).ToList();
                configurations.ForEach(c => { c.ProvidersList = null; c.ConfigurationXml = null; });
                return configurations;
            }
        }

        private class ProvisioningEndpoints
        {
            public void AddUpdate(ProvisioningEndpointDto endpoint)
            {
                // The existing row for this cluster name is deleted first, so this path leaves one
                // row per cluster name instead of adding duplicates.
                Delete(endpoint.EntityName);
                // The placeholder names match the ProvisioningEndpointDto property names given
                // with the command.
                UnitOfWorkScope.Current.Execute(@"INSERT INTO ""provisioningendpoint"" (""entitytype"", ""entityname"", ""rolename"", ""username"", ""eventpublishendpoint"", ""datapublishendpoint"", ""notificationpublishendpoint"")
                    VALUES (@EntityType, @EntityName, @RoleName, @UserName, @EventPublishEndpoint, @DataPublishEndpoint, @NotificationPublishEndpoint)", endpoint);
            }

            public void Delete(string entityName)
            {
                // The delete is limited to the Cluster entity type, so rows of other types with
                // the same name are kept.
                UnitOfWorkScope.Current.Execute(@"DELETE FROM ""provisioningendpoint"" WHERE ""entitytype"" = @EntityType AND ""entityname"" = @EntityName",
                    new { EntityType = (int)EntityTypes.Cluster, EntityName = entityName });
            }
        }

        #endregion
    }
}
