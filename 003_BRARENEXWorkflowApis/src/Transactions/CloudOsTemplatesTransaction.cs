using AutoMapper;
using AutoMapper.QueryableExtensions;
using DynamicExpresso;
using BRARENEX.Common;
using BRARENEX.Common.Logging;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.DAL;
using BRARENEX.Workflow.Apis.Enums;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.ApiRequestResponse;
using BRARENEX.Workflow.Apis.Models.CloudVirtualization;
using BRARENEX.Workflow.Apis.Models.PermissionCategory;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.UserManagement;
using BRARENEX.DAL.Core;
using BRARENEX.DependencyInjection;
using BRARENEX.Common.Constants;
using BRARENEX.Provisioning.Endpoints;
using BRARENEX.Workflow.Amazon;
using BRARENEX.Workflow.Apis.Base;
using BRARENEX.Workflow.Apis.Models.ProcessConfiguration;
using BRARENEX.Workflow.Apis.Models.RoleManagement;
using BRARENEX.Workflow.Apis.Models.VirtualizationServer;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;


namespace BRARENEX.Workflow.Apis.Transactions
{
    public class CloudOsTemplatesTransaction : TransactionBase, ICloudOsTemplatesTransaction
    { 
        public CloudOsTemplatesDto ListCloudOsTemplates(CloudOsTemplateSearchDto osTemplateSearch)
        {
            return null;
        }

        public CloudOsTemplateDto AddUpdateCloudOsTemplate(CloudOsTemplateDto osTemplate)
        {
            return null;
        }

        public CloudOsTemplateDto GetCloudOsTemplateDetails(int cloudOSTemplateId)
        {
            return null;
        }

        public StatusDto DeleteCloudOsTemplate(int cloudOSTemplateId, int apiUserId)
        {
            return null;
        }

        /// <summary>
        /// Resolves the template's disk image to a "bucket/key" path in cloud storage and has the
        /// storage service inspect it.
        /// </summary>
        public VHDDetailsDto InspectAmazonDisk(int clouOSTemplateId)
        {
            // Load the cloudOS template
            var currentTemplate = _Request.Get<CLOUD_OS_TEMPLATE>(clouOSTemplateId);
            VHDDetailsDto vhdDetails;
            using (new UnitOfWorkScope())
            {
                // BUCKET_ID is nullable, so reading Value throws InvalidOperationException when
                // the template has no bucket assigned.
                var s3BucketId = currentTemplate.BUCKET_ID.Value;
                var fileKey = currentTemplate.VHD_FILE;

                // Get the corresponding bucket url.
                var bucketDetails = _Request.Get<BUCKET_MASTER>(s3BucketId);
                var bucket = bucketDetails.BUCKET_NAME;

                IAmazonProvisioningService amazonEngine = new AmazonWorkflowExtension();

                // The bucket name and file key are joined with one slash, e.g. bucket "images" and
                // key "os/base.vhd" give "images/os/base.vhd".
                var osDiskPath = bucket + @"/" + fileKey;
                vhdDetails = amazonEngine.InspectAmazonDisk(osDiskPath);
            }
            if (vhdDetails != null)
            {
                return vhdDetails;
            }
            return null;
        }

    }
}
