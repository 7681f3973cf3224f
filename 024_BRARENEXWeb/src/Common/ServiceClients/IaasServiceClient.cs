/*
 * Client calls for IaaS metadata, bucket configurations, bucket billings and a manual IaaS invoice
 * on the back end. Each method first sets the inherited ApiUrl to its route. It then posts its
 * argument, serialized to JSON, through CallPostMethod and parses the response's ResponseData with
 * fastJSON into its return model. CallPostMethod reads ApiUrl from the instance, so in every
 * method the assignment has to come before the post.
 */
using fastJSON;
using fastJSON.Extension;
using BRARENEX.Web.Models.Iaas;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Common.ServiceClients
{
    public partial class IaasServiceClient : ServiceClientBase
    {
        /// <summary>
        /// The route is iaasName exactly as the caller passes it, not a fixed string, so the caller
        /// chooses which back-end route answers. OSTemplateMetaData does the same with its own
        /// input model and the same result type.
        /// </summary>
        public IaasConfigMetaDataModel MetaData(IaasConfigsModel inputConfigsModel, string iaasName)
        {
            base.ApiUrl = iaasName;

            var response = CallPostMethod(inputConfigsModel.SerializeToString());
            return fastJSON.JSON.ToObject<IaasConfigMetaDataModel>(response.ResponseData.ToString());
        }

        public IaasConfigMetaDataModel OSTemplateMetaData(IaasOSTempConfigsModel inputConfigsModel, string iaasName)
        {
            base.ApiUrl = iaasName;

            var response = CallPostMethod(inputConfigsModel.SerializeToString());
            return fastJSON.JSON.ToObject<IaasConfigMetaDataModel>(response.ResponseData.ToString());
        }

        public IaasBucketConfigsModel GetAllBucketConfigs(IaasBucketConfigSearchModel searchDetail)
        {
            base.ApiUrl = "iaas-bucket/all";

            var response = CallPostMethod(searchDetail.SerializeToString());
            return fastJSON.JSON.ToObject<IaasBucketConfigsModel>(response.ResponseData.ToString());

        }

        /// <summary>
        /// Adding posts to the "iaas/amazon/bucket-config" route, while listing, updating, reading
        /// and deleting bucket configs use "iaas-bucket" routes.
        /// </summary>
        public IaasBucketConfigModel AddBucketConfig(IaasBucketConfigModel iaasBucket)
        {
            base.ApiUrl = "iaas/amazon/bucket-config";

            var response = CallPostMethod(iaasBucket.SerializeToString());
            return fastJSON.JSON.ToObject<IaasBucketConfigModel>(response.ResponseData.ToString());

        }

        public StatusModel UpdateBucketConfig(IaasBucketConfigModel iaasBucketConfig)
        {
            base.ApiUrl = "iaas-bucket/update";

            var response = CallPostMethod(iaasBucketConfig.SerializeToString());
            return fastJSON.JSON.ToObject<StatusModel>(response.ResponseData.ToString());

        }

        public IaasBucketConfigModel GetBucketConfigDetails(int backetId)
        {
            base.ApiUrl = "iaas-bucket/detail";

            // The bucket id alone is serialized as the whole request body and the route carries no
            // id; DeleteBucketConfig sends its id the same way.
            var response = CallPostMethod(backetId.SerializeToString());
            return fastJSON.JSON.ToObject<IaasBucketConfigModel>(response.ResponseData.ToString());

        }

        public StatusModel DeleteBucketConfig(int backetId)
        {
            base.ApiUrl = "iaas-bucket/delete";

            var response = CallPostMethod(backetId.SerializeToString());
            return fastJSON.JSON.ToObject<StatusModel>(response.ResponseData.ToString());

        }

        public IaasBucketBillingsModel GetAllBucketBillings(IaasBucketBillingSearchModel searchDetail)
        {
            base.ApiUrl = "iaas-bucket/all-bucket-billings";

            var response = CallPostMethod(searchDetail.SerializeToString());
            return fastJSON.JSON.ToObject<IaasBucketBillingsModel>(response.ResponseData.ToString());

        }

        /// <summary>
        /// The invoice goes to the "iaas-bucket/iaas-quick-buil" route, and only a StatusModel
        /// comes back, not the invoice.
        /// </summary>
        public StatusModel IaasManualInvoice(IaasInvoiceModel invoiceModel)
        {
            base.ApiUrl = "iaas-bucket/iaas-quick-buil";

            var response = CallPostMethod(invoiceModel.SerializeToString());
            return fastJSON.JSON.ToObject<StatusModel>(response.ResponseData.ToString());

        }
    }


}
