using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.Common;
using BRARENEX.Web.Models.Iaas;
using BRARENEX.Web.Models.Providers;
using BRARENEX.Web.Models.Server;
using BRARENEX.Web.Models.ServerProvider;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// The IaaS pages' calls on the back end's "iaas" routes. The signed-in user's token (the
    /// accessToken the pages pass) goes with each request from the session, as for every client.
    /// </summary>
    public partial class IaasServiceClient
    {
        #region Configurations

        /// <summary>
        /// The providers of the IaaS role, each with the hypervisors (regions) it offers.
        /// </summary>
        public IList<ServerProviderModel> GetServerProviders(string accessToken)
        {
            return new ProvidersServiceClient().GetProviders(IaasRoleName, false)
                .Select(provider => new ServerProviderModel { ProviderName = provider.SystemName ?? provider.ProviderName }).ToList();
        }

        /// <summary>
        /// The IaaS configurations: each provider's first wizard step as the back end offers it.
        /// </summary>
        public IaasConfigurationsModel GetIaasConfigs(string accessToken)
        {
            var controls = JsonConvert.DeserializeObject<List<DynamicCtrl>>(MakePOSTrequest("iaas/virtualization/" + ServerProvider.AwsProvider + "/meta-data", JsonConvert.SerializeObject(new IaasConfigsModel())));
            return new IaasConfigurationsModel
            {
                IaasConfigurations = controls == null || !controls.Any()
                    ? new List<IaasConfigurationModel>()
                    : new List<IaasConfigurationModel> { new IaasConfigurationModel { Provider = ServerProvider.AwsProvider, Controls = controls } }
            };
        }

        /// <summary>
        /// The OS template's IaaS configuration of a provider (its first step's options).
        /// </summary>
        public IaasOSTempConfigurationsModel GetIaasOsTemplateConfigs(string accessToken, string provider, int serverId, int roleId, int osTemplateId)
        {
            var input = new IaasOSTempConfigsModel { ServerId = serverId, RoleId = roleId, OsTemplateId = osTemplateId };
            var controls = JsonConvert.DeserializeObject<List<DynamicCtrl>>(MakePOSTrequest("iaas/virtualization/" + provider + "/ostemp-meta-data", JsonConvert.SerializeObject(input)));
            return new IaasOSTempConfigurationsModel
            {
                IaasOSTempConfigurations = controls == null || !controls.Any()
                    ? new List<IaasOSTempConfigurationModel>()
                    : new List<IaasOSTempConfigurationModel> { new IaasOSTempConfigurationModel { Provider = provider, Controls = controls } }
            };
        }

        #endregion

        #region Bucket configurations

        /// <summary>
        /// A page of the bucket configurations whose name holds the search's.
        /// </summary>
        public IList<IaasBucketConfigModel> GetIaasBucketConfigs(IaasBucketConfigSearchModel search, AppPagination pagination, string accessToken)
        {
            var route = new HcUriBuilder(GetServiceBaseUrl(), "iaas/amazon/bucket-config")
                .AddParameter("BucketName", search == null ? null : search.BucketName)
                .AddParameter("CurrentPage", pagination.PageIndex.ToString())
                .AddParameter("PageSize", pagination.PageSize.ToString());
            var configs = SendStatus<IaasBucketConfigsModel>(HttpMethod.Get, route);
            pagination.TotalRecords = configs.TotalRecords;
            return configs.IaasBucketConfig ?? new List<IaasBucketConfigModel>();
        }

        /// <summary>
        /// A bucket configuration by its id; null when the back end has none.
        /// </summary>
        public IaasBucketConfigModel GetIaasBucketConfig(int bucketId, string accessToken)
        {
            var config = SendStatus<IaasBucketConfigModel>(HttpMethod.Get, new HcUriBuilder(GetServiceBaseUrl(), "iaas/amazon/bucket-config/" + bucketId));
            return config.IsSuccess ? config : null;
        }

        /// <summary>
        /// Adds the bucket configuration (id 0) or changes it; the answer's HTTP status code.
        /// </summary>
        public int AddIaasBucketConfig(IaasBucketConfigModel model, bool isUserEntity, string accessToken)
        {
            var status = model.IaasBucketConfigId == 0
                ? SendStatus<StatusModel>(HttpMethod.Post, new HcUriBuilder(GetServiceBaseUrl(), "iaas/amazon/bucket-config"), model)
                : SendStatus<StatusModel>(HttpMethod.Put, new HcUriBuilder(GetServiceBaseUrl(), "iaas/amazon/bucket-config/" + model.IaasBucketConfigId), model);
            return StatusCodeOf(status, (int)HttpStatusCode.OK);
        }

        /// <summary>
        /// Deletes the provider's bucket configuration: 204 (no content left) when deleted, else the
        /// answer's HTTP status code.
        /// </summary>
        public int DeleteBucketConfig(string provider, int bucketId, string accessToken)
        {
            var status = SendStatus<StatusModel>(HttpMethod.Delete, new HcUriBuilder(GetServiceBaseUrl(), "iaas/amazon/bucket-config/" + bucketId));
            return StatusCodeOf(status, (int)HttpStatusCode.NoContent);
        }

        #endregion

        #region Bucket billing

        /// <summary>
        /// A page of the usage rows read from the buckets, by owner, cloud user, VM and period.
        /// </summary>
        public IList<IaasBucketBillingModel> GetIaasBucketBilling(IaasBucketBillingSearchModel search, AppPagination pagination, string accessToken)
        {
            var route = new HcUriBuilder(GetServiceBaseUrl(), "iaas/amazon/bucket-billing")
                .AddParameter("OwnerName", search.OwnerName)
                .AddParameter("UserName", search.CloudUsernames ?? search.UserName)
                .AddParameter("ItemName", search.VmName ?? search.ItemName)
                .AddParameter("BillingStartDate", search.BillingStartDate)
                .AddParameter("BillingEndDate", search.BillingEndDate)
                .AddParameter("CurrentPage", pagination.PageIndex.ToString())
                .AddParameter("PageSize", pagination.PageSize.ToString());
            var billings = SendStatus<IaasBucketBillingsModel>(HttpMethod.Get, route);
            pagination.TotalRecords = billings.TotalRecords;
            return billings.IaasBucketBilling ?? new List<IaasBucketBillingModel>();
        }

        #endregion

        private const string IaasRoleName = "IAAS";

        /// <summary>
        /// The success code when the call succeeded, else the HTTP status the back end answered.
        /// </summary>
        private static int StatusCodeOf(StatusModel status, int successCode)
        {
            HttpStatusCode code;
            return status.IsSuccess ? successCode : Enum.TryParse(status.ErrorCode, out code) ? (int)code : (int)HttpStatusCode.InternalServerError;
        }
    }
}
