using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Models.ClusterConfigurations;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BRARENEX.Workflow.Apis.Models.Domain;
using BRARENEX.Workflow.Apis.Models.Provider;
using BRARENEX.Common.Constants;
using Newtonsoft.Json;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Provisioning.Endpoints;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class ClusterConfigurationsTransaction : TransactionBase, IClusterConfigurationsTransaction
    {
        public BRARENEX.Workflow.Apis.Transactions.Interfaces.ILicenseTransaction License { get; set; }

        /// <summary>
        /// Saves a cluster configuration through CreateClusterConfiguration and returns the
        /// procedure's return value; for DKManage it also registers the cluster's publish endpoints
        /// taken from obj.
        /// </summary>
        public StatusDto AddUpdateClusterConfigurations(int addedBy, bool onPremisses, string platformName, string roleName, string providerList, object obj = null)
        {
            StatusDto statusDto;

            using (var scope = CreateReadOnlyWorkflowScope())
            {
                // The scope completes on dispose, so the procedure call and the endpoint update
                // share one unit of work even though the scope is created through the read-only
                // factory.
                scope.SetAutoComplete();
                statusDto = new StatusDto();

                var parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@pAddedBy", SqlDbType.Int) { Value = addedBy });
                parameters.Add(new SqlParameter("@pOnPremisses", SqlDbType.Bit) { Value = onPremisses });
                parameters.Add(new SqlParameter("@pPlatformName", SqlDbType.VarChar) { Value = platformName });
                parameters.Add(new SqlParameter("@pRoleName", SqlDbType.VarChar) { Value = roleName });
                parameters.Add(new SqlParameter("@pProviderList", SqlDbType.VarChar) { Value = providerList });

                var outParameters = new Dictionary<string, object>();

                var response = ExecuteStoredProc("CreateClusterConfiguration", parameters, out outParameters);

                // A null response is reported as return code -1 rather than throwing, so callers
                // must treat -1 as "no result from the procedure".
                var returnValue = response == null ? -1 : (int)response.ReturnValue;

                statusDto.ReturnCode = returnValue;

                // Enum.Parse throws on a role name that is not a UserRoles member, and this runs
                // after the stored procedure has already been called, so an unknown role fails the
                // request after the record was written.
                if ((UserRoles)Enum.Parse(typeof(UserRoles), roleName, true) == UserRoles.DKManage)
                {
                    // Only a DKManage role registers endpoints; obj must then be non-null and
                    // carry publishEventsEndpoint, publishDataEndpoint and notificationEndpoint,
                    // or the dynamic access throws at run time.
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

        /// <summary>
        /// Deletes a cluster configuration through DeleteClusterConfiguration and, for DKManage,
        /// removes its provisioning endpoints.
        /// </summary>
        public StatusDto DeleteClusterConfigurations(int deletedBy, bool onPremisses, string platformName, string roleName)
        {
            StatusDto statusDto;

            using (var scope = CreateReadOnlyWorkflowScope())
            {
                scope.SetAutoComplete();

                statusDto = new StatusDto();

                var parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter("@pDeletedBy", SqlDbType.Int) { Value = deletedBy });
                parameters.Add(new SqlParameter("@pOnPremisses", SqlDbType.Bit) { Value = onPremisses });
                parameters.Add(new SqlParameter("@pPlatformName", SqlDbType.VarChar) { Value = platformName });
                parameters.Add(new SqlParameter("@pRoleName", SqlDbType.VarChar) { Value = roleName });

                var outParameters = new Dictionary<string, object>();

                var response = ExecuteStoredProc("DeleteClusterConfiguration", parameters, out outParameters);

                var returnValue = response == null ? -1 : (int)response.ReturnValue;

                statusDto.ReturnCode = returnValue;

                // Same role rule as in AddUpdateClusterConfigurations: the endpoints for the
                // platform are removed only for DKManage, and an unrecognised role name throws
                // after the delete procedure has run.
                if ((UserRoles)Enum.Parse(typeof(UserRoles), roleName, true) == UserRoles.DKManage)
                {
                    // Endpoints are keyed by platform name alone here, matching EntityName set
                    // when they were registered.
                    GetProvisioingEndpoints().Delete(platformName);
                }
            }

            return statusDto;
        }

        /// <summary>
        /// Returns one page of cluster configurations with the total count across all pages, so
        /// callers can compute page numbers.
        /// </summary>
        public ClusterConfigurationsDto ListCluterConfigurations(ClusterConfigurationSearchDto searchDto)
        {
            ClusterConfigurationsDto responseDto;

            using (var uowScope = CreateReadOnlyWorkflowScope())
            {
                // ToList runs the query before the scope is disposed; a lazily enumerated result
                // would outlive its unit of work.
                var clusterConfigurations = uowScope.Repositories.ClusterConfigurations.GetAllClusterConfigurations(
                        searchDto.SearchText,
                        searchDto.Sort,
                        searchDto.PageIndex,
                        searchDto.PageSize,
                        out int totalRecordCount, searchDto.OnPremisses, searchDto.CheckOnPremises).ToList();

                responseDto = new ClusterConfigurationsDto
                {
                    TotalRecordCount = totalRecordCount,
                    ClusterConfigurations = clusterConfigurations,
                };
            }

            return responseDto;
        }

        /// <summary>
        /// Same paging contract as ListCluterConfigurations, but reads through
        /// GetAllLimitedClusterConfigurations.
        /// </summary>
        public ClusterConfigurationsDto ListLimitedCluterConfigurations(ClusterConfigurationSearchDto searchDto)
        {
            ClusterConfigurationsDto responseDto;

            using (var uowScope = CreateReadOnlyWorkflowScope())
            {
                var clusterConfigurations = uowScope.Repositories.ClusterConfigurations.GetAllLimitedClusterConfigurations(
                        searchDto.SearchText,
                        searchDto.Sort,
                        searchDto.PageIndex,
                        searchDto.PageSize,
                        out int totalRecordCount, searchDto.OnPremisses, searchDto.CheckOnPremises).ToList();

                responseDto = new ClusterConfigurationsDto
                {
                    TotalRecordCount = totalRecordCount,
                    ClusterConfigurations = clusterConfigurations,
                };
            }

            return responseDto;
        }
    }
}
