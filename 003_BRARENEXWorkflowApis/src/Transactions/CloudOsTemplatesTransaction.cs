/*
 * Serves the cloud OS template records. It lists them with filters and paging, adds or updates
 * one, reads one, deletes one, and inspects one template's disk image through the Amazon engine.
 * Each public method opens its own UnitOfWorkScope and reads or writes through _Request. List,
 * add/update, read and delete catch every exception, log it and report the OperationFailed status,
 * so their callers check StatusCode instead of catching. The disk inspection lets exceptions
 * through. The list and the single read both turn entities into DTOs through ToDto.
 */
using System;
using System.Linq;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using DynamicExpresso;
using BRARENEX.Common;
using BRARENEX.Common.Logging;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.DAL;
using BRARENEX.Workflow.Apis.Enums;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.CloudVirtualization;
using BRARENEX.Workflow.Apis.Models.PermissionCategory;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.DAL.Core;
using BRARENEX.Common.Constants;
using BRARENEX.Provisioning.Endpoints;
using BRARENEX.Workflow.Amazon;
using BRARENEX.Workflow.Apis.Models.VirtualizationServer;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;


namespace BRARENEX.Workflow.Apis.Transactions
{
    public class CloudOsTemplatesTransaction : TransactionBase, ICloudOsTemplatesTransaction
    { 
        /// <summary>
        /// The cloud OS templates of the provider, owner, server, name and OS asked for (a filter
        /// left empty or 0 takes all), a page of them.
        /// </summary>
        public CloudOsTemplatesDto ListCloudOsTemplates(CloudOsTemplateSearchDto osTemplateSearch)
        {
            // The DTO is created before the try so that the catch can still set its status and
            // return it.
            var osTemplatesDto = new CloudOsTemplatesDto();
            try
            {
                using (new UnitOfWorkScope())
                {
                    // This runs before the paging arithmetic below reads CurrentPage and PageSize.
                    osTemplateSearch.EnsureValidRange();
                    // A numeric filter of 0 or an empty string filter is skipped. Provider and OS
                    // system names must match whole, ignoring case. Display name matches as a
                    // substring, ignoring case, and a null display name counts as empty, so it
                    // only passes when that filter is empty. ToList loads every match, ordered by
                    // id, before paging.
                    var templates = _Request.Get<CLOUD_OS_TEMPLATE>().Where(x => (osTemplateSearch.OwnerId == 0 || x.OWNER_ID == osTemplateSearch.OwnerId)
                            && (osTemplateSearch.ServerId == 0 || x.SERVER_ID == osTemplateSearch.ServerId)
                            && (osTemplateSearch.ResourceComponentPropId == 0 || x.RESOURCE_COMPONENT_PROP_ID == osTemplateSearch.ResourceComponentPropId)
                            && (string.IsNullOrEmpty(osTemplateSearch.ProviderName) || string.Equals(x.PROVIDER_NAME, osTemplateSearch.ProviderName, StringComparison.OrdinalIgnoreCase))
                            && (string.IsNullOrEmpty(osTemplateSearch.BaseOsSystemName) || string.Equals(x.BASE_OS_SYSTEM_NAME, osTemplateSearch.BaseOsSystemName, StringComparison.OrdinalIgnoreCase))
                            && (string.IsNullOrEmpty(osTemplateSearch.DisplayName) || (x.DISPLAY_NAME ?? "").IndexOf(osTemplateSearch.DisplayName, StringComparison.OrdinalIgnoreCase) >= 0))
                        .OrderBy(x => x.CLOUD_OS_TEMPLATE_ID).ToList();
                    // The total is counted before paging, so it is the number of matches, not the
                    // number of rows returned.
                    osTemplatesDto.TotalRecords = templates.Count;
                    // Pages are 1-based: CurrentPage 3 with PageSize 10 skips 20 rows and takes
                    // rows 21 to 30. A page past the end gives an empty list while the total is
                    // still set.
                    osTemplatesDto.CloudOsTemplates = templates.Skip((osTemplateSearch.CurrentPage - 1) * osTemplateSearch.PageSize)
                        .Take(osTemplateSearch.PageSize).Select(ToDto).ToList();
                    osTemplatesDto.StatusCode = StatusCodes.Status0Ok;
                    osTemplatesDto.Message = StatusCodes.Status0OkMessage;
                }
            }
            catch (Exception e)
            {
                // A failure in the query, the paging or the mapping gives the failed status, and
                // nothing is rethrown.
                osTemplatesDto.StatusCode = StatusCodes.Status2OperationFailed;
                osTemplatesDto.Message = StatusCodes.Status2OperationFailedMessage;
                LogHelper.Logger.Error(e, "List cloud OS templates failed.");
            }
            return osTemplatesDto;
        }

        /// <summary>
        /// Adds the template (id 0) or writes the one of its id; an unknown id fails.
        /// </summary>
        public CloudOsTemplateDto AddUpdateCloudOsTemplate(CloudOsTemplateDto osTemplate)
        {
            try
            {
                using (new UnitOfWorkScope())
                {
                    // A fresh entity serves the add case and is replaced by the loaded row when an
                    // id above 0 is given.
                    var template = new CLOUD_OS_TEMPLATE();
                    if (osTemplate.CloudOsTemplateId > 0)
                    {
                        template = _Request.Get<CLOUD_OS_TEMPLATE>(osTemplate.CloudOsTemplateId);
                        // Returning here inside the using still disposes the scope, and nothing is
                        // written.
                        if (template == null)
                        {
                            osTemplate.StatusCode = StatusCodes.Status2OperationFailed;
                            osTemplate.Message = "Cloud OS template is incorrect";
                            return osTemplate;
                        }
                    }
                    else
                    {
                        // These are set only on insert, so an update keeps the stored adder and
                        // owner whatever the DTO carries. An owner of 0 falls back to the calling
                        // user: OwnerId 0 with ApiUserId 7 stores owner 7.
                        template.ADDED_BY = osTemplate.ApiUserId;
                        template.OWNER_ID = osTemplate.OwnerId > 0 ? osTemplate.OwnerId : osTemplate.ApiUserId;
                    }
                    // These are the same fields that ToDto reads back. The bucket and VHD file
                    // used by InspectAmazonDisk are not written here.
                    template.DISPLAY_NAME = osTemplate.DisplayName;
                    template.SERVER_ID = osTemplate.ServerId;
                    template.SERVER_ROLE_ID = osTemplate.ServerRoleId;
                    template.ROLE_ID = osTemplate.RoleId;
                    template.PROVIDER_ID = osTemplate.ProviderId;
                    template.PROVIDER_NAME = osTemplate.ProviderName;
                    template.IAAS_REF_ID = osTemplate.IaasRefId;
                    template.IAAS_CONFIG = osTemplate.IaasConfig;
                    template.LOCATION = osTemplate.Location;
                    template.TEMPLATE_SIZE = osTemplate.TemplateSize;
                    template.ADMIN_NAME = osTemplate.AdminName;
                    template.RESOURCE_COMPONENT_PROP_ID = osTemplate.ResourceComponentPropId;
                    template.BASE_OS_TYPE = osTemplate.BaseOsType;
                    template.BASE_OS_SYSTEM_NAME = osTemplate.BaseOsSystemName;
                    template.IS_WINDOWS = osTemplate.IsWindows;
                    template.MODIFIED_BY = osTemplate.ApiUserId;
                    // Insert or update is chosen by the entity's own id: a loaded row has an id
                    // above 0, while the fresh entity has 0 and is inserted.
                    if (template.CLOUD_OS_TEMPLATE_ID > 0)
                    {
                        _Request.Update(template);
                    }
                    else
                    {
                        _Request.Get<CLOUD_OS_TEMPLATE>().Insert(template);
                    }
                    _Request.Save();
                    // These are read back after Save, so an insert returns the id the save gave
                    // the row, and OwnerId shows the owner actually stored, including the
                    // fallback.
                    osTemplate.CloudOsTemplateId = template.CLOUD_OS_TEMPLATE_ID;
                    osTemplate.OwnerId = template.OWNER_ID;
                    osTemplate.StatusCode = StatusCodes.Status0Ok;
                    osTemplate.Message = StatusCodes.Status0OkMessage;
                }
            }
            catch (Exception e)
            {
                osTemplate.StatusCode = StatusCodes.Status2OperationFailed;
                osTemplate.Message = StatusCodes.Status2OperationFailedMessage;
                // The log text picks add or update from the id on the DTO.
                LogHelper.Logger.Error(e, osTemplate.CloudOsTemplateId <= 0 ? "Cloud OS template add operation failed" : "Cloud OS template update operation failed");
            }
            return osTemplate;
        }

        /// <summary>
        /// The template of the id; an unknown id gives an empty template (id 0) with the Ok status.
        /// </summary>
        public CloudOsTemplateDto GetCloudOsTemplateDetails(int cloudOSTemplateId)
        {
            var osTemplateDto = new CloudOsTemplateDto();
            try
            {
                using (new UnitOfWorkScope())
                {
                    var template = _Request.Get<CLOUD_OS_TEMPLATE>(cloudOSTemplateId);
                    if (template != null)
                    {
                        // ToDto builds a new DTO, which is why the status is set afterwards on
                        // whichever object is returned.
                        osTemplateDto = ToDto(template);
                    }
                    osTemplateDto.StatusCode = StatusCodes.Status0Ok;
                    osTemplateDto.Message = StatusCodes.Status0OkMessage;
                }
            }
            catch (Exception e)
            {
                osTemplateDto.StatusCode = StatusCodes.Status2OperationFailed;
                osTemplateDto.Message = StatusCodes.Status2OperationFailedMessage;
                LogHelper.Logger.Error(e, "Get cloud OS template details failed.");
            }
            return osTemplateDto;
        }

        /// <summary>
        /// Deletes the template of the id; an unknown id fails.
        /// </summary>
        public StatusDto DeleteCloudOsTemplate(int cloudOSTemplateId, int apiUserId)
        {
            var status = new StatusDto();
            try
            {
                using (new UnitOfWorkScope())
                {
                    var template = _Request.Get<CLOUD_OS_TEMPLATE>(cloudOSTemplateId);
                    // An unknown id returns early with the failed status and nothing is deleted.
                    if (template == null)
                    {
                        status.StatusCode = StatusCodes.Status2OperationFailed;
                        status.Message = "Cloud OS template is incorrect";
                        return status;
                    }
                    _Request.Get<CLOUD_OS_TEMPLATE>().Delete(template);
                    _Request.Save();
                    status.StatusCode = StatusCodes.Status0Ok;
                    status.Message = StatusCodes.Status0OkMessage;
                }
            }
            catch (Exception e)
            {
                status.StatusCode = StatusCodes.Status2OperationFailed;
                status.Message = StatusCodes.Status2OperationFailedMessage;
                // apiUserId is used only in this log line.
                LogHelper.Logger.Error(e, "Cloud OS template delete operation failed by " + apiUserId);
            }
            return status;
        }

        /// <summary>
        /// Builds the path "bucket/file" from the template's bucket row and VHD file and asks the
        /// Amazon engine to inspect it. A missing template, a template without BUCKET_ID or a
        /// missing bucket row ends in an exception for the caller.
        /// </summary>
        public VHDDetailsDto InspectAmazonDisk(int clouOSTemplateId)
        {
            VHDDetailsDto vhdDetails;
            using (new UnitOfWorkScope())
            {
                // Load the cloudOS template
                var currentTemplate = _Request.Get<CLOUD_OS_TEMPLATE>(clouOSTemplateId);
                // Value on the nullable bucket id throws InvalidOperationException when it holds
                // no value.
                var s3BucketId = currentTemplate.BUCKET_ID.Value;
                var fileKey = currentTemplate.VHD_FILE;

                // Get the corresponding bucket url.
                var bucketDetails = _Request.Get<BUCKET_MASTER>(s3BucketId);
                var bucket = bucketDetails.BUCKET_NAME;

                IAmazonProvisioningService amazonEngine = new AmazonWorkflowExtension();

                // For example, bucket "images" and key "os/disk.vhd" give "images/os/disk.vhd".
                var osDiskPath = bucket + @"/" + fileKey;
                vhdDetails = amazonEngine.InspectAmazonDisk(osDiskPath);
            }
            // The engine's result is passed on as it is, null included.
            if (vhdDetails != null)
            {
                return vhdDetails;
            }
            return null;
        }

        /// <summary>
        /// Copies the template's fields into a new DTO. ADDED_BY, MODIFIED_BY, BUCKET_ID and
        /// VHD_FILE are not carried over.
        /// </summary>
        private static CloudOsTemplateDto ToDto(CLOUD_OS_TEMPLATE template)
        {
            return new CloudOsTemplateDto
            {
                CloudOsTemplateId = template.CLOUD_OS_TEMPLATE_ID,
                DisplayName = template.DISPLAY_NAME,
                OwnerId = template.OWNER_ID,
                ServerId = template.SERVER_ID,
                ServerRoleId = template.SERVER_ROLE_ID,
                RoleId = template.ROLE_ID,
                ProviderId = template.PROVIDER_ID,
                ProviderName = template.PROVIDER_NAME,
                IaasRefId = template.IAAS_REF_ID,
                IaasConfig = template.IAAS_CONFIG,
                Location = template.LOCATION,
                TemplateSize = template.TEMPLATE_SIZE,
                AdminName = template.ADMIN_NAME,
                ResourceComponentPropId = template.RESOURCE_COMPONENT_PROP_ID,
                BaseOsType = template.BASE_OS_TYPE,
                BaseOsSystemName = template.BASE_OS_SYSTEM_NAME,
                IsWindows = template.IS_WINDOWS
            };
        }
    }
}
