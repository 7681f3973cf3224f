/*
 * Links a provisioning server to its cloud virtual machines and pulls IaaS bucket files from
 * Amazon S3 to update those machines. CreateVmOperation loads the server, lists its organization's
 * RDP virtual machines, and hands each matching one, wrapped in a ManagedServersDto, to
 * VirtualizationTransaction for assignment. The two bucket methods build an AwsConfigurations from
 * the caller's credentials, list the bucket's files and take the first whose key contains the
 * machine guid. GetIaaSBucketFileDetailFromAmazon only reads the file, while
 * FetchIaaSBucketFileFromAmazon writes its details, may delete the S3 object and clears the VM's
 * IsBucketAvailable flag.
 */
namespace BRARENEX.Workflow.Apis.Transactions
{
    using System;
    using System.Configuration;
    using System.Linq;

    using Constants;

    using Common.Constants;
    using Common.Provisioning.Dtos.Iaas;
    using BRARENEX.Workflow.Apis.Models.CloudVirtualization;
    using BRARENEX.Workflow.Apis.Models.Iaas;
    using BRARENEX.Workflow.Apis.Models.Servers;
    using BRARENEX.Workflow.Apis.Models.Shared;
    using BRARENEX.Workflow.Apis.Models.Virtualization;
    using BRARENEX.Workflow.Apis.Transactions.Interfaces;
    using BRARENEX.Workflow.Apis.Utils;
    using DAL.Entities;

    using BRARENEX.Provisioning.Endpoints;

    using Amazon;

    public partial class VirtualizationServicesTransaction : ServicesBaseTransaction, IVirtualizationServicesTransaction
    {
        /// <summary>
        /// The methods below call these collaborators without null checks, so each property must be
        /// set before any call.
        /// </summary>
        public IVirtualizationServerTransaction VirtualizationTransaction { get; set; }

        public IServersTransaction ServersTransaction { get; set; }

        public IErrorLogTransaction ErrorLog { get; set; }

        public IAzureVirtualMachinesTransaction AzureVmsTransaction { get; set; }

        public IEndpointsTransaction Endpoints { get; set; }

        public StatusDto CreateVmOperation(int provisioningserverid)
        {
            // The result starts as a failure and turns true only when at least one assignment
            // succeeds.
            var result = new StatusDto
                         {
                             State = false,
                             Message = "No vm created!"
                         };
            var provSrv = this.FindServerById(provisioningserverid);
            if (provSrv == null)
            {
                return result;
            }
            // OrganizationId is read with .Value, so a server with no organization throws
            // InvalidOperationException here instead of returning the failure result.
            var vMs = this.AzureVmsTransaction.FindAllVirtualMachines(provSrv.OrganizationId.Value, REQUEST_TYPE_RDP);
            if (vMs == null || !vMs.Any())
            {
                return result;
            }

            // A VM is processed only if it sits on this server and has an endpoint. For example,
            // if five VMs are listed, two are on this server and one of those lacks an endpoint,
            // only one is assigned.
            foreach (var virtualMachineDto in vMs.Where(virtualMachine => virtualMachine.ServerId == provisioningserverid && virtualMachine.CloudEndpointId != null))
            {
                var managedserverdto = new ManagedServersDto
                                       {
                                           ProvisioningServerId = provisioningserverid,
                                           ProvisioningServerName = provSrv.SystemName,
                                           OsType = provSrv.Platform,
                                           MachineGuid = provSrv.Guid,
                                           OrganizationId = provSrv.OrganizationId,
                                           VmDetails = virtualMachineDto,
                                           VmMachineId = virtualMachineDto.CloudId,
                                           VmMachineName = virtualMachineDto.DisplayName,
                                           VmSize = virtualMachineDto.VmSize,
                                           VmRemoteUser = virtualMachineDto.OsAdminName,
                                           VmStatus = virtualMachineDto.VmStatus,
                                           EndpointId = virtualMachineDto.CloudEndpointId
                                       };

                // The cast cannot fail on null because the filter above excluded VMs without a
                // CloudEndpointId. If the lookup fails, EndpointName stays unset and assignment
                // still goes ahead.
                var endRes = Endpoints.FindById((int)virtualMachineDto.CloudEndpointId);
                if (endRes.Status.State)
                {
                    managedserverdto.EndpointName = endRes.Data.EndpointName;
                }

                // A single success sets the result to true, and later failed assignments in the
                // loop do not reset it.
                var assignres = this.VirtualizationTransaction.AssignProvisioningServer(managedserverdto, false);
                if (assignres.State)
                {
                    HandleBoxSchedule(managedserverdto);
                    result.State = true;
                    result.Message = "vm created with export config";
                }
            }
            // This also covers matching VMs whose assignments all failed. The early returns above
            // keep the original "No vm created!" message.
            if (result.State == false)
            {
                result.Message = "select VM with registered endpoint and serverid!";
            }
            return result;
        }

        public IaasBucketFileDetailFromAmazonDto GetIaaSBucketFileDetailFromAmazon(IaasBucketFileConfigDto iaasBucket)
        {
            var aswCfg = new AwsConfigurations
                             {
                                 AWSAccessKey = iaasBucket.AccessId,
                                 AWSSecretKey = iaasBucket.SecretKey,
                                 AWSBucketName = iaasBucket.BucketName,
                                 AWSRegion = iaasBucket.AWSRegion
                             };
            var amazonProvisonObj = new AmazonProvison();
            var res = amazonProvisonObj.GetFilesFromAmazon(aswCfg);
            // Bucket keys embed the guid in encrypted form, so the guid is encrypted with the key
            // from app settings before the substring match. FetchIaaSBucketFileFromAmazon matches
            // on the raw guid instead.
            string providerkey = ConfigurationManager.AppSettings.Get("CloudCommonKeyIaaSPublicProvisioningKey");
            var machineGuid = GenericHelplers.GuidEncryptor(iaasBucket.MachineGuid, providerkey);
            // The match is a substring test and the first matching key wins.
            var thisMachineBucket = res.FirstOrDefault(e => e.Key.Contains(machineGuid));
            if (thisMachineBucket != null)
            {
                var iaasBucketFile = amazonProvisonObj.FindIaasBucketFile(thisMachineBucket, aswCfg);

                if (iaasBucketFile.State)
                {
                    return iaasBucketFile.Data;
                }
            }
            // Null covers both no matching key and a failed read, so callers cannot tell these
            // cases apart.
            return null;
        }

        public StatusDto FetchIaaSBucketFileFromAmazon(IaasBucketFileConfigDto iaasBucket)
        {
            // If no branch below sets it, for example when nothing matches in the fallback path,
            // this object is returned as constructed.
            var statusRes = new StatusDto();
            var aswCfg = new AwsConfigurations
                             {
                                 AWSAccessKey = iaasBucket.AccessId,
                                 AWSSecretKey = iaasBucket.SecretKey,
                                 AWSBucketName = iaasBucket.BucketName,
                                 AWSRegion = iaasBucket.AWSRegion
                             };
            var amazonProvisonObj = new AmazonProvison();
            var res = amazonProvisonObj.GetFilesFromAmazon(aswCfg);
            var thisMachineBucket = res.FirstOrDefault(e => e.Key.Contains(iaasBucket.MachineGuid));
            if (thisMachineBucket != null)
            {
                var iaasBucketFile = amazonProvisonObj.FindIaasBucketFile(thisMachineBucket, aswCfg);

                if (iaasBucketFile.State)
                {
                    var resss = UpdateIaasAzureDetails(iaasBucketFile.Data, thisMachineBucket.Key);
                    if (resss.State)
                    {
                        // The S3 object is removed only once the scheduler has executed the file.
                        // Otherwise the update result is returned and both the object and the
                        // availability flag are left as they are.
                        if (iaasBucketFile.Data.IsExecutedInScheduler)
                        {
                            var isDeleted = amazonProvisonObj.DeleteObj(thisMachineBucket.Key, aswCfg);
                            // The availability flag is cleared only after the deletion succeeds.
                            // Success is reported even if no VM record is found for the key.
                            if (isDeleted != null && isDeleted.State)
                            {
                                var cloudVirtualMachine = FindCloudVirtualMachine(thisMachineBucket.Key);
                                if (cloudVirtualMachine != null)
                                {
                                    cloudVirtualMachine.IsBucketAvailable = false;
                                    this.AzureVmsTransaction.UpdateDto(cloudVirtualMachine);
                                }
                                statusRes.State = true;
                                statusRes.Message = "IaaS-Bucket file created";
                            }
                            else
                            {
                                statusRes.State = false;
                                // A null delete result falls back to a fixed message.
                                statusRes.Message = isDeleted != null ? isDeleted.Message : "IaaS-Bucket file is not deleted";
                            }
                        }
                        else
                        {
                            statusRes.State = resss.State;
                            statusRes.Message = resss.Message;
                        }
                    }
                    else
                    {
                        statusRes.State = false;
                        statusRes.Message = resss.Message;
                    }
                }
                else
                {
                    statusRes.State = false;
                    statusRes.Message = iaasBucketFile.Message;
                }
            }
            else
            {
                // When no bucket key matches, the code falls back to the public-key location, but
                // only if a VM with this guid is already recorded.
                var cloudVirtualMachineDto = this.AzureVmsTransaction.FindVirtualMachineByGuid(iaasBucket.MachineGuid);
                if (cloudVirtualMachineDto != null)
                {
                    var iaasBucketFile = amazonProvisonObj.FindIaasBucketFileInPublicKey(iaasBucket.MachineGuid);
                    if (iaasBucketFile != null && iaasBucketFile.State && iaasBucketFile.Data != null)
                    {
                        // The file name is wrapped in an S3Object so that the same key-based
                        // update and lookup steps can run on the fallback result.
                        thisMachineBucket = new S3Object { Key = iaasBucketFile.Data.FileName };
                        var resss = UpdateIaasAzureDetails(iaasBucketFile.Data, thisMachineBucket.Key);
                        if (resss.State)
                        {
                            var cloudVirtualMachine = FindCloudVirtualMachine(thisMachineBucket.Key);
                            // Success is reported only if the VM record is found. If it is not,
                            // statusRes stays as constructed even though the details were already
                            // updated.
                            if (cloudVirtualMachine != null)
                            {
                                cloudVirtualMachine.IsBucketAvailable = false;
                                this.AzureVmsTransaction.UpdateDto(cloudVirtualMachine);
                                statusRes.State = true;
                                statusRes.Message = "Azure VM updated with IaaS-AzureresourceId.";
                            }
                        }
                    }
                }
            }
            // The caller gets the single status produced by whichever branch ran.
            return statusRes;
        }
    }
}
