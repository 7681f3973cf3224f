/*
 * Creates, changes, powers, snapshots and deletes virtual machines on Amazon EC2, and keeps the
 * panel's own records in step with them. Each cloud operation builds an AmazonEC2Helpers from a
 * key pair and region and usually checks the pair with ValidateAccessKeyAndSecretAccessKey. It
 * then acts on EC2 and writes through ServersTransaction's VMTransaction or SnapShotTransaction. A
 * rejected pair, or an AmazonEC2Exception with error code AuthFailure, sends an alert email
 * through EmailHelperTransaction. Every method that builds an AmazonEC2Helpers does so inside a
 * try and reports failures as result DTOs carrying an HTTP status. Suspend and Resume go through
 * Power, which looks up the role's keys and hands the stored status to the start or shutdown
 * method.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Web;
using Amazon;
using Amazon.EC2;
using Amazon.EC2.Model;
using AutoMapper;
using BRARENEX.Common;
using BRARENEX.Common.Constants;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Models.CloudVirtualization;
using BRARENEX.Workflow.Apis.Models.Logging;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Amazon.EC2.Model;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.SnapShot;
using BRARENEX.Workflow.Amazon;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// ServersTransaction and EmailHelperTransaction are settable properties with no fallback here,
    /// so they must be assigned before any method that reaches them runs. UnitOfWork, read in
    /// AddAmazonVirtualMachine, and UpdateUserMailboxes are not declared in this class and so come
    /// from ServicesBaseTransaction.
    /// </summary>
    public class AmazonVirtualMachinesTransaction : ServicesBaseTransaction, IAmazonVirtualMachinesTransaction
    {
        public ILicenseTransaction License { get; set; }
        /// <summary>
        /// Every panel-side read and write in this class goes through this property: VM rows via
        /// VMTransaction, snapshot rows via SnapShotTransaction, and role settings via
        /// GetServerRoleDetails.
        /// </summary>
        public IServersTransaction ServersTransaction { get; set; }
        /// <summary>
        /// Sends the access alerts built throughout this class; every call passes true as the
        /// second argument.
        /// </summary>
        public IEmailHelperTransaction EmailHelperTransaction { get; set; }

        /// <summary>
        /// Creates an EC2 instance for a new machine, then stores a matching VM resource row built
        /// from the instance's outputs. A rejected key pair sends an alert and returns the
        /// access-invalid error with BadRequest. A false save returns unable-to-create-vm. Any
        /// exception returns InternalServerError with an empty message.
        /// </summary>
        public CloudVmAddUpdateResultDto AddAmazonVirtualMachine(CloudAddVmDto vmDetails, ServerRoleDto serverRoleSettings)
        {
            // These three are filled only by CreateInstance's out parameters and are then copied
            // into the new row.
            string publicIp;
            string privateIp;
            string instanceId;

            var currentDate = DateTime.UtcNow;
            string vmPassword;
            string createdVmGuid;
            // Prefilled with the access-invalid error because the rejected-key branch returns this
            // object unchanged; the created path only adds NewVm, VmPassword and CloudId to it.
            var returnDto = new
                CloudVmAddUpdateResultDto
                {
                    Error = new ResultStatusDto
                    {
                        ErrorMessage = "amazon-vm-cloud-access-invalid",
                        IsErrorOccured = true,
                        StatusCode = HttpStatusCode.BadRequest
                    }
                };
            try
            {
                // The helper is built from the same key pair it is then asked to validate, with
                // CloudRegionId as the region.
                AmazonEC2Helpers amazonEc2Helpers = new AmazonEC2Helpers(vmDetails.MultiInstance_AccessKeyId,
                        vmDetails.MultiInstance_SecretAccessKey, vmDetails.CloudRegionId);
                 // The instance id's string form with every dash removed; a hyphenated GUID text
                 // of 36 characters shrinks to 32. The same value goes to CreateInstance and into
                 // CloudMachineGuid, which is what ties the EC2 instance to the panel row.
                 createdVmGuid = vmDetails.MultiInstance_InstanceId.ToString().Replace("-", "");
                // The scope wraps the row creation and both SaveChanges calls, and it is disposed
                // whichever branch runs, including the early return.
                using (var scope = new UnitOfWorkScope())
                {
                    // A false here skips every EC2 and database write. An exception thrown here
                    // goes to the catch below instead.
                    var amazonAuthenticated = amazonEc2Helpers.ValidateAccessKeyAndSecretAccessKey(vmDetails.MultiInstance_AccessKeyId, vmDetails.MultiInstance_SecretAccessKey);
                    if (amazonAuthenticated)
                    {
                        // The cloud instance is created first. Its outputs (GarvaRen, instance id,
                        // generated password) are what the database row below is built from, so
                        // this call must come before CreateVm.
                        var created = amazonEc2Helpers.CreateInstance(vmDetails.MultiInstance_AllocationSecurityPool, serverRoleSettings.VmUserName, serverRoleSettings.VmPassword, serverRoleSettings.KanProxyUserName, serverRoleSettings.KanProxyPassword, serverRoleSettings.KanServiceUserName, serverRoleSettings.KanServicePassword, serverRoleSettings.KanadaDatabaseUserName, serverRoleSettings.KanadaDatabasePassword, serverRoleSettings.AcDatabaseUserName, serverRoleSettings.AcDatabasePassword, createdVmGuid, out publicIp, out privateIp, out instanceId, out vmPassword);
                        // These three values reach the caller only through returnDto. The
                        // generated password is also stored in the row as DefaultPassword.
                        returnDto.NewVm = created;
                        returnDto.VmPassword = vmPassword;
                        returnDto.CloudId = instanceId;
                        // The row is built entirely from the request and CreateInstance's outputs:
                        // CloudVmId holds the EC2 instance id, the IPs come from the out
                        // parameters, and CVmTypes marks it as an Amazon machine.
                        // ApplicationUserId is set to a fixed 1 here, not taken from the request.
                        ServersTransaction.VMTransaction.CreateVm(new CResource()
                        {
                            DefaultName = vmDetails.ResourceDefaultName,
                            DefaultPassword = vmPassword,
                            CResourceTypeId = CResourceTypes.VmServerTypeId,
                            ApplicationUserId = 1,
                            CResourceTypeSerialized = vmDetails.CResourceTypeSerialized,
                            IsActive = true,
                            IsArchived = false,
                            VirtualMachine = new CResourceVirtualMachine()
                            {
                                CloudMachineGuid = createdVmGuid,
                                CloudRegionId = vmDetails.CloudRegionId,
                                CloudVmId = instanceId,
                                IsActive = true,
                                IsArchived = false,
                                PublicIp = publicIp,
                                PrivateIp = privateIp,
                                CVmInstanceType = vmDetails.VMInstanceType,
                                CVmTypes = CVmTypes.Amazon,
                            }
                        });


                        // The UnitOfWork save runs first and alone decides the failure check
                        // below. scope.SaveChanges runs whatever that result was.
                        var result = UnitOfWork.SaveChanges();
                        scope.SaveChanges();
                        // When the save reports false, the instance already exists in EC2. This
                        // branch only reports the failure and returns a new DTO, so the instance
                        // id and password set on returnDto are not passed back.
                        if (result.Equals(false))
                        {
                            return new CloudVmAddUpdateResultDto
                            {
                                Error = new ResultStatusDto
                                {
                                    ErrorMessage = "unable-to-create-vm",
                                    IsErrorOccured = true,
                                    StatusCode = HttpStatusCode.InternalServerError
                                }
                            };
                        }
                    }
                    else
                    {
                        // The alert goes to the address held in MultiInstance_AccessKeyInfo and
                        // names the rejected access key id in both message fields. No EC2 or
                        // database call has been made on this path.
                        EmailHelperDto emailHelperDto = new EmailHelperDto()
                        {
                            Subject = "Alert - AWS Access is no longer valid.",
                            Action = "A1",
                            Email = vmDetails.MultiInstance_AccessKeyInfo,
                            DynamicFieldsDictionary = new Dictionary<string, string>()
                        {
                            {EmailTemplateFields.NameToReplace,"Helix Admin"},
                            {EmailTemplateFields.TitleToReplace,"Alert - AWS Access is no longer valid"},
                            {EmailTemplateFields.AlertMsgToReplace,"Your access key/accountid '" + vmDetails.MultiInstance_AccessKeyId.ToString() +"' is now invalid." + " Please update again for new virtual machines."},
                            {EmailTemplateFields.ConfirmationMsgToReplace,"The owner of the Helix Control Panel cloud access set to this account (" + vmDetails.MultiInstance_AccessKeyId.ToString() + ") has been notified of this failed attempt."}
                        }
                        };
                        EmailHelperTransaction.SendEmail(emailHelperDto, true);
                    }
                }

                // Reached on both the created path and the rejected-key path; the early return
                // above covers only a false save.
                return returnDto;
            }
            catch (Exception sqlExceptionOrNonSqlException)
            {
                // Exceptions from CreateInstance, CreateVm or either save all arrive here. Only an
                // EC2 error whose code is AuthFailure also sends an alert, to the same address as
                // the rejected-key branch.
                if (sqlExceptionOrNonSqlException is AmazonEC2Exception)
                {
                    var ex = (AmazonEC2Exception) sqlExceptionOrNonSqlException;
                    if (ex.ErrorCode == "AuthFailure")//Authentication Failure
                    {
                        EmailHelperDto emailHelperDto = new EmailHelperDto()
                        {
                            Subject = "Alert - AWS Access is no longer valid.",
                            Action = "A1",
                            Email = vmDetails.MultiInstance_AccessKeyInfo,
                            DynamicFieldsDictionary = new Dictionary<string, string>()
                        {
                            {EmailTemplateFields.NameToReplace,"Helix Admin"},
                            {EmailTemplateFields.TitleToReplace,"Alert - AWS Access is no longer valid"},
                            {EmailTemplateFields.AlertMsgToReplace,"Your access key/accountid '" + vmDetails.MultiInstance_AccessKeyId.ToString() +"'is now invalid." + " Please update again for new virtual machines."},
                            {EmailTemplateFields.ConfirmationMsgToReplace,"The owner of the Helix Control Panel cloud access set to this account (" + vmDetails.MultiInstance_AccessKeyId.ToString() +") has been notified of this failed attempt."}
                        }
                        };
                        EmailHelperTransaction.SendEmail(emailHelperDto, true);
                    }
                }
                // Every exception, whether alerted or not, ends with InternalServerError and an
                // empty message; the prefilled returnDto is not used here.
                return new CloudVmAddUpdateResultDto
                {
                    Error = new ResultStatusDto
                    {
                        ErrorMessage = "",
                        IsErrorOccured = true,
                        StatusCode = HttpStatusCode.InternalServerError
                    }
                };
            }
        }

        /// <summary>
        /// Changes the instance type and name on EC2, then stores the new type and the username EC2
        /// returned. A rejected key pair sends the alert and returns an access error.
        /// </summary>
        public CloudVmAddUpdateResultDto UpdateAmazonVirtualMachine(string accessKeyId, string secretAccessKey, string region, CloudAddVmDto input)
        {
            // Set by UpdateInstance and stored on the VM row as Username.
            string username;
            var currentDate = DateTime.UtcNow;
            try
            {
                // Unlike the add path, the key pair and region come from parameters rather than
                // from input.
                var amazonEc2Helpers = new AmazonEC2Helpers(accessKeyId, secretAccessKey, region);
                var amazonAuthenticated = amazonEc2Helpers.ValidateAccessKeyAndSecretAccessKey(accessKeyId,
                    secretAccessKey);
                if (amazonAuthenticated)
                {
                    // EC2 receives input.InstanceType and the resource name lower-cased, so
                    // 'WebServer01' is sent as 'webserver01'. The stored row below takes
                    // input.VMInstanceType instead, which is a different property, so a change to
                    // one should consider the other.
                    var result = amazonEc2Helpers.UpdateInstance(input.CloudMachineId, input.InstanceType,
                        input.VmResourceName.ToLower(), out username);
                    // The row is identified by CResourceId and CloudMachineGuid from input. It
                    // runs only after UpdateInstance returns, so an EC2 exception leaves the row
                    // untouched.
                    var updatedVm = ServersTransaction.VMTransaction.UpdateVm(new DTO.VmUpdateDto
                    {
                        CResourceId = input.CResourceId,
                        CloudMachineGuid = input.CloudMachineId,
                        DefaultName = input.ResourceDefaultName,
                        IsActive = true,
                        IsArchived = false,
                        VmInstanceType = input.VMInstanceType,
                        Username = username
                    });
                    // A failed row update returns its own FailureMessage with InternalServerError,
                    // and at that point the EC2 change has already been made.
                    if (updatedVm.IsSuccess.Equals(false))
                        return new CloudVmAddUpdateResultDto
                        {
                            Error = new ResultStatusDto
                            {
                                ErrorMessage = updatedVm.FailureMessage,
                                IsErrorOccured = true,
                                StatusCode = HttpStatusCode.InternalServerError
                            }
                        };
                }
                else
                {
                    // Same alert text as the add path, sent to input.MultiInstance_AccessKeyInfo
                    // with the key id taken from the parameters. The method then returns the
                    // access-invalid error with BadRequest.
                    EmailHelperDto emailHelperDto = new EmailHelperDto()
                    {
                        Subject = "Alert - AWS Access is no longer valid.",
                        Action = "A1",
                        Email = input.MultiInstance_AccessKeyInfo,
                        DynamicFieldsDictionary =
                            new Dictionary<string, string>()
                            {
                                {EmailTemplateFields.NameToReplace, "Helix Admin"},
                                {EmailTemplateFields.TitleToReplace, "Alert - AWS Access is no longer valid"},
                                {
                                    EmailTemplateFields.AlertMsgToReplace,
                                    "Your access key/accountid '" + accessKeyId +
                                    "' is now invalid." + " Please update again for new virtual machines."
                                },
                                {
                                    EmailTemplateFields.ConfirmationMsgToReplace,
                                    "The owner of the Helix Control Panel cloud access set to this account (" +
                                    accessKeyId + ") has been notified of this failed attempt."
                                }
                            }
                    };
                    EmailHelperTransaction.SendEmail(emailHelperDto, true);
                    return new CloudVmAddUpdateResultDto
                    {
                        Error = new ResultStatusDto
                        {
                            ErrorMessage = "amazon-vm-cloud-access-invalid",
                            IsErrorOccured = true,
                            StatusCode = HttpStatusCode.BadRequest
                        }
                    };
                }

                // This OK result is returned only after a successful update.
                return new CloudVmAddUpdateResultDto
                {
                    Error = new ResultStatusDto
                    {
                        ErrorMessage = "",
                        IsErrorOccured = false,
                        StatusCode = HttpStatusCode.OK
                    }
                };
            }
            catch (Exception ex)
            {
                // Any exception, including an EC2 AuthFailure, gives InternalServerError with an
                // empty message; this method sends no alert from its catch.
                return new CloudVmAddUpdateResultDto
                {
                    Error = new ResultStatusDto
                    {
                        ErrorMessage = "",
                        IsErrorOccured = true,
                        StatusCode = HttpStatusCode.InternalServerError
                    }
                };
            }
        }

        /// <summary>
        /// Gives the machine to another owner in the panel's records; the instance stays where it is.
        /// Null when there is no such machine.
        /// </summary>
        public CloudVirtualMachineDto TransferAmazonVirtualMachine(TransferCloudVmDto input)
        {
            // Only the owner and modifier columns change, and they are committed before the scope
            // closes.
            using (var scope = new UnitOfWorkScope())
            {
                var vm = scope.Repository<VirtualMachine>().GetById(input.VirtualMachineId);
                if (vm == null)
                {
                    // When there is no row, nothing is written and no details are fetched.
                    return null;
                }
                vm.OwnerId = input.OwnerId;
                vm.ModifiedBy = input.ApiUserId;
                scope.Repository<VirtualMachine>().Update(vm);
                scope.Commit();
            }
            // Read after the commit and outside the scope, through VMTransaction rather than the
            // repository used above.
            return GetAmazonVmDetails(input.VirtualMachineId);
        }

        /// <summary>
        /// Shuts the machine down (a user's suspend).
        /// </summary>
        public StatusDto Suspend(int virtualMachineId)
        {
            // ShutDownAmazonVirtualMachine is passed as a method group; Power supplies the id,
            // keys, region, cloud id and stored status in that parameter order.
            return Power(virtualMachineId, ShutDownAmazonVirtualMachine);
        }

        /// <summary>
        /// Starts the machine (a user's resume).
        /// </summary>
        public StatusDto Resume(int virtualMachineId)
        {
            // Same routing as Suspend with StartAmazonVirtualMachine, so a machine whose stored
            // status already reads as running gets no new database write and no EC2 call.
            return Power(virtualMachineId, StartAmazonVirtualMachine);
        }

        /// <summary>
        /// Enables or disables the user's mailboxes on the Exchange server (an Amazon package).
        /// </summary>
        public void UpdateMailbox(bool isActive, int mailboxSize, int archiveSize, int serverId, int userId)
        {
            // Forwards isActive, serverId and userId to UpdateUserMailboxes, which is not declared
            // in this class.
            UpdateUserMailboxes(isActive, serverId, userId);
        }

        /// <summary>
        /// Runs a power action on the machine with the Amazon account of its role; refused when there is no
        /// such machine or role.
        /// </summary>
        private StatusDto Power(int virtualMachineId, Func<int, string, string, string, string, string, StatusDto> action)
        {
            // A missing machine, a missing role and a role without AmazonServerRoleSettings all
            // end with settings being null. That gives NotFound without touching EC2.
            var vm = GetAmazonVmDetails(virtualMachineId);
            var settings = vm == null ? null : ServersTransaction.GetServerRoleDetails(vm.ServerRoleId)?.AmazonServerRoleSettings;
            // A null VmStatus is passed as an empty string, so the action's ToString().ToUpper()
            // calls never receive null.
            return settings == null
                ? new StatusDto(false) { HttpStatus = HttpStatusCode.NotFound }
                : action(virtualMachineId, settings.AccessKeyId, settings.SecretAccessKey, vm.Region, vm.CloudId, vm.VmStatus ?? string.Empty);
        }

        /// <summary>
        /// Shared lookup used by TransferAmazonVirtualMachine, Power and FetchMachinePassword.
        /// Whatever FetchSingleVirtualMachine returns, including null, is passed straight back.
        /// </summary>
        public CloudVirtualMachineDto GetAmazonVmDetails(int virtualMachineId)
        {
            var vm = ServersTransaction.VMTransaction.FetchSingleVirtualMachine(virtualMachineId);

            return vm;
        }

        /// <summary>
        /// Terminates the EC2 instance named by CloudId. No panel record is changed here. A
        /// rejected key pair sends the alert to the machine owner's address, and the method
        /// returns a failure.
        /// </summary>
        public StatusDto DeleteAmazonVirtualMachine(string accessKeyId, string secretAccessKey, string region, CloudVirtualMachineDto vmDetails)
        {
            try
            {
                var amazonEc2Helpers = new AmazonEC2Helpers(accessKeyId, secretAccessKey, region);


                /*****This call will delete the AMI Instance*****/
                var authenticationStatus =
                    amazonEc2Helpers.ValidateAccessKeyAndSecretAccessKey(accessKeyId, secretAccessKey);
                // Termination is attempted only after the key pair validates. Reaching the end of
                // the try without an exception is the only condition for the OK result below.
                if (authenticationStatus.Equals(true))
                {
                    amazonEc2Helpers.DeleteInstance(vmDetails.CloudId);
                }
                else
                {
                    // This alert goes to the machine's ApplicationUserEmail and greets
                    // ApplicationUserName, not the fixed greeting used by the add and update
                    // paths.
                    var emailHelperDto = new EmailHelperDto()
                    {
                        Subject = "Alert - AWS Access is no longer valid.",
                        Action = "A1",
                        Email = vmDetails.ApplicationUserEmail,
                        DynamicFieldsDictionary = new Dictionary<string, string>()
                        {
                            {EmailTemplateFields.NameToReplace, vmDetails.ApplicationUserName},
                            {EmailTemplateFields.TitleToReplace, "Alert - AWS Access is no longer valid"},
                            {
                                EmailTemplateFields.AlertMsgToReplace,
                                "Your access key/accountid '" + accessKeyId + "' is now invalid." +
                                " Please update again for new virtual machines."
                            },
                            {
                                EmailTemplateFields.ConfirmationMsgToReplace,
                                "The owner of the Helix Control Panel cloud access set to this account (" +
                                accessKeyId + ") has been notified of this failed attempt."
                            }
                        }
                    };
                    EmailHelperTransaction.SendEmail(emailHelperDto, true);
                    // A rejected key pair gets the same message and status as an exception, so
                    // callers cannot tell the two apart from the result.
                    return new StatusDto
                    {
                        IsSuccess = false,
                        FailureMessage = "Unable to process the request, please try again.",
                        FailureType = ActionStatus.Error,
                        HttpStatus = HttpStatusCode.InternalServerError
                    };
                }


                return new StatusDto
                {
                    IsSuccess = true,
                    FailureMessage = string.Empty,
                    FailureType = ActionStatus.Successful,
                    HttpStatus = HttpStatusCode.OK
                };
            }
            catch (Exception sqlExceptionOrNonSqlException)
            {
                // The as-cast leaves ex null for non-EC2 exceptions, so those skip the alert and
                // fall through to the generic failure.
                var ex = sqlExceptionOrNonSqlException as AmazonEC2Exception;
                if (ex != null && ex.ErrorCode == "AuthFailure") //Authentication Failure
                {
                    EmailHelperDto emailHelperDto = new EmailHelperDto()
                    {
                        Subject = "Alert - AWS Access is no longer valid.",
                        Action = "A1",
                        Email = vmDetails.ApplicationUserEmail,
                        DynamicFieldsDictionary = new Dictionary<string, string>()
                        {
                            {EmailTemplateFields.NameToReplace, vmDetails.ApplicationUserName},
                            {EmailTemplateFields.TitleToReplace, "Alert - AWS Access is no longer valid"},
                            {
                                EmailTemplateFields.AlertMsgToReplace,
                                "Your access key/accountid '" + accessKeyId + "' is now invalid." +
                                " Please update again for new virtual machines."
                            },
                            {
                                EmailTemplateFields.ConfirmationMsgToReplace,
                                "The owner of the Helix Control Panel cloud access set to this account (" +
                                accessKeyId + ") has been notified of this failed attempt."
                            }
                        }
                    };
                    EmailHelperTransaction.SendEmail(emailHelperDto, true);
                }

                return new StatusDto
                {
                    IsSuccess = false,
                    FailureMessage = "Unable to process the request, please try again.",
                    FailureType = ActionStatus.Error,
                    HttpStatus = HttpStatusCode.InternalServerError
                };
            }
        }

        public CloudVirtualMachinesDto GetAllAmazonVirtualMachines(CloudVirtualMachineSearchDto searchDetails)
        {
            // Paging and filtering are left to FetchAllVirtualMachines; only the list and the
            // total count are copied into the returned DTO.
            var vms = ServersTransaction.VMTransaction.FetchAllVirtualMachines(searchDetails);
            return new CloudVirtualMachinesDto()
            {
                VirtualMachines = vms.VirtualMachines,
                TotalRecords = vms.TotalRecords
            };
        }

        public CloudSnapShotDetailDto GetAmazonSnapShotDetail(int snapshotId)
        {
            // Database-only lookup; no EC2 call is made.
            return ServersTransaction.SnapShotTransaction.GetSnapShotDetail(snapshotId);
        }

        public StatusDto ApplyAmazonSnapShot(CloudSnapShotDetailDto snapshot, string accessKeyId, string secretAccessKey, string region, string instanceId)
        {
            try
            {
                // No key validation and no alert happen on this path. A rejected pair reaches the
                // catch as an exception and gives the generic failure.
                var amazonEc2Helpers = new AmazonEC2Helpers(accessKeyId, secretAccessKey, region);
                // EC2 builds a new instance from the snapshot's cloud id and the given instance
                // id. The id it returns is stored through UpdateCloudIdDetail against
                // snapshot.VirtualMachineId.
                var instanceNewCreatedId = amazonEc2Helpers.CreateInstanceBySnapShot(snapshot.CloudId, instanceId);
                var updatedVmResult = ServersTransaction.VMTransaction.UpdateCloudIdDetail(snapshot.VirtualMachineId,
                    instanceNewCreatedId);

                // Runs only after both earlier steps return without an exception.
                var updateSnapShotResult =
                    ServersTransaction.SnapShotTransaction.UpdateSnapShotApplyDate(snapshot.SnapShotId);

                return new StatusDto
                {
                    IsSuccess = true,
                    FailureMessage = string.Empty,
                    FailureType = ActionStatus.Successful,
                    HttpStatus = HttpStatusCode.OK
                };
            }
            catch (Exception sqlExceptionOrNonSqlException)
            {
                var ex = sqlExceptionOrNonSqlException as AmazonEC2Exception;
                // Any exception, whether from EC2 or from either database update, returns this
                // failure. Steps completed before the exception are not undone here.
                return new StatusDto
                {
                    IsSuccess = false,
                    FailureMessage = "Something went wrong in applying snapshot",
                    FailureType = ActionStatus.Error,
                    HttpStatus = HttpStatusCode.InternalServerError
                };
            }
        }

        public CloudSnapShotDetailDto TakeAmazonSnapShot(CloudSnapShotDetailDto snapshot, string accessKeyId, string secretAccessKey, string region, string instanceId)
        {
            // This default is returned unchanged when the key pair is rejected or when any
            // exception occurs, so both cases report InternalServerError with an empty message.
            CloudSnapShotDetailDto snapShotDetail = new CloudSnapShotDetailDto()
            {
                IsSuccess = false,
                FailureMessage = string.Empty,
                FailureType = ActionStatus.Error,
                HttpStatus = HttpStatusCode.InternalServerError
            };
            try
            {
                var amazonEc2Helpers = new AmazonEC2Helpers(accessKeyId, secretAccessKey, region);
                var amazonAuthenticated = amazonEc2Helpers.ValidateAccessKeyAndSecretAccessKey(accessKeyId, secretAccessKey);
                if (amazonAuthenticated)
                {
                    // CreateInstanceSnapshot reads snapshot.CloudId before it is overwritten.
                    // Afterwards CloudId holds the new snapshot's id, and the caller's own object,
                    // changed this way, is what AddSnapShotDetail stores.
                    var amazonSnapShotId = amazonEc2Helpers.CreateInstanceSnapshot(snapshot.CloudId, instanceId);
                    snapshot.CloudId = amazonSnapShotId;
                    // The stored detail replaces the default failure and is what the method
                    // returns on success.
                    snapShotDetail = ServersTransaction.SnapShotTransaction.AddSnapShotDetail(snapshot);
                }
                else
                {
                    // The alert goes to the snapshot's ApplicationUserEmail; snapShotDetail stays
                    // the default failure.
                    var emailHelperDto = new EmailHelperDto()
                    {
                        Subject = "Alert - AWS Access is no longer valid.",
                        Action = "A1",
                        Email = snapshot.ApplicationUserEmail,
                        DynamicFieldsDictionary = new Dictionary<string, string>()
                        {
                            {EmailTemplateFields.NameToReplace, snapshot.ApplicationUserName},
                            {EmailTemplateFields.TitleToReplace, "Alert - AWS Access is no longer valid"},
                            {
                                EmailTemplateFields.AlertMsgToReplace,
                                "Your access key/accountid '" + accessKeyId + "' is now invalid." +
                                " Please update again for new virtual machines."
                            },
                            {
                                EmailTemplateFields.ConfirmationMsgToReplace,
                                "The owner of the Helix Control Panel cloud access set to this account (" +
                                accessKeyId + ") has been notified of this failed attempt."
                            }
                        }
                    };

                    EmailHelperTransaction.SendEmail(emailHelperDto, true);
                }

                return snapShotDetail;
            }
            catch (Exception sqlExceptionOrNonSqlException)
            {
                // An AuthFailure sends the same alert as the rejected-key branch; any other
                // exception returns the default failure with no email.
                var ex = sqlExceptionOrNonSqlException as AmazonEC2Exception;
                if (ex != null && ex.ErrorCode == "AuthFailure") //Authentication Failure
                {
                    var emailHelperDto = new EmailHelperDto()
                    {
                        Subject = "Alert - AWS Access is no longer valid.",
                        Action = "A1",
                        Email = snapshot.ApplicationUserEmail,
                        DynamicFieldsDictionary = new Dictionary<string, string>()
                        {
                            {EmailTemplateFields.NameToReplace, snapshot.ApplicationUserName},
                            {EmailTemplateFields.TitleToReplace, "Alert - AWS Access is no longer valid"},
                            {
                                EmailTemplateFields.AlertMsgToReplace,
                                "Your access key/accountid '" + accessKeyId + "' is now invalid." +
                                " Please update again for new virtual machines."
                            },
                            {
                                EmailTemplateFields.ConfirmationMsgToReplace,
                                "The owner of the Helix Control Panel cloud access set to this account (" +
                                accessKeyId + ") has been notified of this failed attempt."
                            }
                        }
                    };
                    EmailHelperTransaction.SendEmail(emailHelperDto, true);
                }

                return snapShotDetail;
            }
        }

        /// <summary>
        /// Removes the snapshot record first and the EC2 snapshot second; the database result is
        /// what the caller gets back.
        /// </summary>
        public StatusDto DeleteAmazonSnapShot(string accessKeyId, string secretAccessKey, string region, int snapShotId, int apiUserId)
        {
            // The detail is read before the delete so the EC2 snapshot id is still at hand
            // afterwards. These three calls are outside any try, so their exceptions reach the
            // caller.
            var snapShot = ServersTransaction.SnapShotTransaction.GetSnapShotDetail(snapShotId);
            var cloudId = snapShot.CloudId;
            var result = ServersTransaction.SnapShotTransaction.DeleteSnapShotDetail(snapShotId, apiUserId);
            // EC2 is touched only when the record deletion succeeds; a failed deletion is returned
            // as it is.
            if (result.IsSuccess)
            {
                // EC2 errors here are caught, and the method still returns the successful database
                // result. Only an AuthFailure also sends the alert, to the snapshot owner's
                // address.
                try
                {
                    var amazonEc2Helpers = new AmazonEC2Helpers(accessKeyId, secretAccessKey, region);
                    amazonEc2Helpers.DeleteInstanceSnapshot(cloudId);
                }
                catch (Exception sqlExceptionOrNonSqlException)
                {
                    var ex = sqlExceptionOrNonSqlException as AmazonEC2Exception;
                    if (ex != null && ex.ErrorCode == "AuthFailure") //Authentication Failure
                    {
                        var emailHelperDto = new EmailHelperDto()
                        {
                            Subject = "Alert - AWS Access is no longer valid.",
                            Action = "A1",
                            Email = snapShot.ApplicationUserEmail,
                            DynamicFieldsDictionary = new Dictionary<string, string>()
                            {
                                {EmailTemplateFields.NameToReplace, snapShot.ApplicationUserName},
                                {EmailTemplateFields.TitleToReplace, "Alert - AWS Access is no longer valid"},
                                {
                                    EmailTemplateFields.AlertMsgToReplace,
                                    "Your access key/accountid '" + accessKeyId + "' is now invalid." +
                                    " Please update again for new virtual machines."
                                },
                                {
                                    EmailTemplateFields.ConfirmationMsgToReplace,
                                    "The owner of the Helix Control Panel cloud access set to this account (" +
                                    accessKeyId + ") has been notified of this failed attempt."
                                }
                            }
                        };
                        EmailHelperTransaction.SendEmail(emailHelperDto, true);
                    }
                }
            }

            return result;
        }

        public CloudSnapShotsDto ListAmazonSnapShots(int virtualMachineId)
        {
            // Database-only listing of one machine's snapshots.
            return ServersTransaction.SnapShotTransaction.ListVmSnapShots(virtualMachineId);
        }

        /// <summary>
        /// Brings the panel record and the EC2 instance to running. vmStatus is the stored status,
        /// compared upper-cased. When it reads as running, the database write is skipped; when it
        /// reads as running or pending, the EC2 start is skipped. Example: 'stopped' calls StartVm,
        /// validates the keys, then calls StartInstance. 'running' does neither and returns OK.
        /// </summary>
        public StatusDto StartAmazonVirtualMachine(int virtualMachineId, string accessKeyId, string secretAccessKey, string regionName, string instanceId, string vmStatus)
        {
            StatusDto status;
            try
            {
                var amazonEc2Helpers = new AmazonEC2Helpers(accessKeyId, secretAccessKey, regionName);
                /**** If Instance is running then set this in DB ****/
                var res = vmStatus.ToString().ToUpper() == AmazonVmStatus.Running
                    ? true
                    : ServersTransaction.VMTransaction.StartVm(virtualMachineId);
                /**** If Instance is running then set this in DB ****/
                if (res)
                {
                    // Status starts as success and is changed only by a false from StartInstance.
                    // The database has already been updated at this point.
                    status = new StatusDto
                    {
                        IsSuccess = true,
                        FailureMessage = null,
                        FailureType = ActionStatus.Successful,
                        HttpStatus = HttpStatusCode.OK
                    };


                    // The key pair is checked after the database write, so a rejected pair still
                    // leaves StartVm's change in place.
                    var amazonAuthenticated =
                        amazonEc2Helpers.ValidateAccessKeyAndSecretAccessKey(accessKeyId, secretAccessKey);
                    if (amazonAuthenticated)
                    {
                        /**** If Instance is running or pending then don't need to start the VM ****/
                        if ((vmStatus.ToString().ToUpper() != AmazonVmStatus.Pending) && (vmStatus.ToString().ToUpper() != AmazonVmStatus.Running))
                            if (!amazonEc2Helpers.StartInstance(instanceId))
                            {
                                // Only the failure fields are rewritten on the success object
                                // built above.
                                status.IsSuccess = false;
                                status.FailureType = ActionStatus.Error;
                                status.HttpStatus = HttpStatusCode.InternalServerError;
                                status.FailureMessage = "Operation failed";
                            }
                        /**** If Instance is running or pending then don't need to start the VM ****/
                    }
                    else
                    {
                        // Email is empty on this path, and the status built above is returned as
                        // it is.
                        EmailHelperDto emailHelperDto = new EmailHelperDto()
                        {
                            Subject = "Alert - AWS Access is no longer valid.",
                            Action = "A1",
                            Email = "",
                            DynamicFieldsDictionary = new Dictionary<string, string>()
                            {
                                {EmailTemplateFields.NameToReplace, "Helix Admin"},
                                {EmailTemplateFields.TitleToReplace, "Alert - AWS Access is no longer valid"},
                                {
                                    EmailTemplateFields.AlertMsgToReplace,
                                    "Your access key/accountid '" + accessKeyId + "' is now invalid." +
                                    " Please update again for new virtual machines."
                                },
                                {
                                    EmailTemplateFields.ConfirmationMsgToReplace,
                                    "The owner of the Helix Control Panel cloud access set to this account (" +
                                    accessKeyId + ") has been notified of this failed attempt."
                                }
                            }
                        };
                        EmailHelperTransaction.SendEmail(emailHelperDto, true);
                    }

                    return status;
                }

                // Reached only when StartVm returns false; no key check or EC2 call has happened.
                status = new StatusDto
                {
                    IsSuccess = false,
                    FailureMessage = "Operation failed",
                    FailureType = ActionStatus.Error,
                    HttpStatus = HttpStatusCode.InternalServerError
                };
                return status;
            }
            catch (AmazonEC2Exception ex)
            {
                // AmazonEC2Exception is caught before the general Exception, as C# requires for
                // the more specific type. Only AuthFailure sends the alert, and both catches
                // return the same failure.
                if (ex.ErrorCode == "AuthFailure") //Authentication Failure
                {
                    EmailHelperDto emailHelperDto = new EmailHelperDto()
                    {
                        Subject = "Alert - AWS Access is no longer valid.",
                        Action = "A1",
                        Email = "",
                        DynamicFieldsDictionary = new Dictionary<string, string>()
                        {
                            {EmailTemplateFields.NameToReplace, "Helix Admin"},
                            {EmailTemplateFields.TitleToReplace, "Alert - AWS Access is no longer valid"},
                            {
                                EmailTemplateFields.AlertMsgToReplace,
                                "Your access key/accountid '" + accessKeyId + "' is now invalid." +
                                " Please update again for new virtual machines."
                            },
                            {
                                EmailTemplateFields.ConfirmationMsgToReplace,
                                "The owner of the Helix Control Panel cloud access set to this account (" + accessKeyId +
                                ") has been notified of this failed attempt."
                            }
                        }
                    };
                    EmailHelperTransaction.SendEmail(emailHelperDto, true);
                }

                status = new StatusDto
                {
                    IsSuccess = false,
                    FailureMessage = "Operation failed",
                    FailureType = ActionStatus.Error,
                    HttpStatus = HttpStatusCode.InternalServerError
                };

                return status;
            }
            catch (Exception)
            {
                status = new StatusDto
                {
                    IsSuccess = false,
                    FailureMessage = "Operation failed",
                    FailureType = ActionStatus.Error,
                    HttpStatus = HttpStatusCode.InternalServerError
                };

                return status;
            }
        }

        /// <summary>
        /// Stopping counterpart of StartAmazonVirtualMachine. A stored status of stopped or
        /// stopping skips both ShutDownVm and StopInstance and returns OK. Any other status marks
        /// the record shut down first, validates the keys, then stops the instance. Example:
        /// 'running' calls ShutDownVm, then StopInstance, and a false from StopInstance turns the
        /// result into 'Operation failed'.
        /// </summary>
        public StatusDto ShutDownAmazonVirtualMachine(int virtualMachineId, string accessKeyId, string secretAccessKey, string regionName, string instanceId, string vmStatus)
        {
            StatusDto status;
            try
            {
                var amazonEc2Helpers = new AmazonEC2Helpers(accessKeyId, secretAccessKey, regionName);
                /**** If Instance is stopped or in Stopping mode then set this in DB ****/
                var res = (vmStatus.ToString().ToUpper() == AmazonVmStatus.Stopped) || (vmStatus.ToString().ToUpper() == AmazonVmStatus.Stopping)
                    ? true
                    : ServersTransaction.VMTransaction.ShutDownVm(virtualMachineId);
                /**** If Instance is stopped or in Stopping mode then set this in DB ****/
                if (res)
                {
                    // Status starts as success and is changed only by a false from StopInstance.
                    status = new StatusDto
                    {
                        IsSuccess = true,
                        FailureMessage = null,
                        FailureType = ActionStatus.Successful,
                        HttpStatus = HttpStatusCode.OK
                    };

                    // Same order as the start path: the record first, the key check second, EC2
                    // last.
                    var amazonAuthenticated =
                        amazonEc2Helpers.ValidateAccessKeyAndSecretAccessKey(accessKeyId, secretAccessKey);
                    if (amazonAuthenticated)
                    {
                        /**** If Instance is stopped or in Stopping mode then don't need to stop the VM ****/
                        if ((vmStatus.ToString().ToUpper() != AmazonVmStatus.Stopped) &&
                            (vmStatus.ToString().ToUpper() != AmazonVmStatus.Stopping))
                            if (!amazonEc2Helpers.StopInstance(instanceId))
                            {
                                status.IsSuccess = false;
                                status.FailureType = ActionStatus.Error;
                                status.HttpStatus = HttpStatusCode.InternalServerError;
                                status.FailureMessage = "Operation failed";
                            }
                        /**** If Instance is stopped or in Stopping mode then don't need to stop the VM ****/
                    }
                    else
                    {
                        EmailHelperDto emailHelperDto = new EmailHelperDto()
                        {
                            Subject = "Alert - AWS Access is no longer valid.",
                            Action = "A1",
                            Email = "",
                            DynamicFieldsDictionary = new Dictionary<string, string>()
                            {
                                {EmailTemplateFields.NameToReplace, "Helix Admin"},
                                {EmailTemplateFields.TitleToReplace, "Alert - AWS Access is no longer valid"},
                                {
                                    EmailTemplateFields.AlertMsgToReplace,
                                    "Your access key/accountid '" + accessKeyId + "' is now invalid." +
                                    " Please update again for new virtual machines."
                                },
                                {
                                    EmailTemplateFields.ConfirmationMsgToReplace,
                                    "The owner of the Helix Control Panel cloud access set to this account (" +
                                    accessKeyId + ") has been notified of this failed attempt."
                                }
                            }
                        };
                        EmailHelperTransaction.SendEmail(emailHelperDto, true);
                    }

                    return status;
                }

                // Reached only when ShutDownVm returns false; EC2 has not been called.
                status = new StatusDto
                {
                    IsSuccess = false,
                    FailureMessage = "Operation failed",
                    FailureType = ActionStatus.Error,
                    HttpStatus = HttpStatusCode.InternalServerError
                };

                return status;
            }
            catch (AmazonEC2Exception ex)
            {
                // The AuthFailure alert is sent from this catch too, with the same empty Email as
                // the rejected-key branch.
                if (ex.ErrorCode == "AuthFailure") //Authentication Failure
                {
                    EmailHelperDto emailHelperDto = new EmailHelperDto()
                    {
                        Subject = "Alert - AWS Access is no longer valid.",
                        Action = "A1",
                        Email = "",
                        DynamicFieldsDictionary = new Dictionary<string, string>()
                        {
                            {EmailTemplateFields.NameToReplace, "Helix Admin"},
                            {EmailTemplateFields.TitleToReplace, "Alert - AWS Access is no longer valid"},
                            {
                                EmailTemplateFields.AlertMsgToReplace,
                                "Your access key/accountid '" + accessKeyId + "' is now invalid." +
                                " Please update again for new virtual machines."
                            },
                            {
                                EmailTemplateFields.ConfirmationMsgToReplace,
                                "The owner of the Helix Control Panel cloud access set to this account (" + accessKeyId +
                                ") has been notified of this failed attempt."
                            }
                        }
                    };
                    EmailHelperTransaction.SendEmail(emailHelperDto, true);
                }

                status = new StatusDto
                {
                    IsSuccess = false,
                    FailureMessage = "Operation failed",
                    FailureType = ActionStatus.Error,
                    HttpStatus = HttpStatusCode.InternalServerError
                };

                return status;
            }
            catch (Exception)
            {
                status = new StatusDto
                {
                    IsSuccess = false,
                    FailureMessage = "Operation failed",
                    FailureType = ActionStatus.Error,
                    HttpStatus = HttpStatusCode.InternalServerError
                };

                return status;
            }
        }

        /// <summary>
        /// No reboot call is made here. The record is marked started, and StartInstance runs unless
        /// the stored status reads as running. Unlike StartAmazonVirtualMachine, a pending status
        /// does not skip StartInstance. Example: 'pending' calls StartVm, then StartInstance;
        /// 'running' returns OK with no writes.
        /// </summary>
        public StatusDto RestartAmazonVirtualMachine(int virtualMachineId, string accessKeyId, string secretAccessKey, string regionName, string instanceId, string vmStatus)
        {
            StatusDto status;
            try
            {
                var amazonEc2Helpers = new AmazonEC2Helpers(accessKeyId, secretAccessKey, regionName);

                /**** If Instance is running then set this in DB ****/
                var res = vmStatus.ToString().ToUpper() == AmazonVmStatus.Running
                    ? true
                    : ServersTransaction.VMTransaction.StartVm(virtualMachineId);
                /**** If Instance is running then set this in DB ****/
                if (res.Equals(true))
                {
                    status = new StatusDto
                    {
                        IsSuccess = true,
                        FailureMessage = null,
                        FailureType = ActionStatus.Successful,
                        HttpStatus = HttpStatusCode.OK
                    };


                    var amazonAuthenticated =
                        amazonEc2Helpers.ValidateAccessKeyAndSecretAccessKey(accessKeyId, secretAccessKey);
                    if (amazonAuthenticated.Equals(true))
                    {
                        /**** If Instance is running then don't reboot or start it ****/
                        if (vmStatus.ToString().ToUpper() != AmazonVmStatus.Running)
                        {
                            if (!amazonEc2Helpers.StartInstance(instanceId))
                            {
                                status.IsSuccess = false;
                                status.FailureType = ActionStatus.Error;
                                status.HttpStatus = HttpStatusCode.InternalServerError;
                                status.FailureMessage = "Operation failed";
                            }
                        }
                        /**** If Instance is running then don't reboot or start it ****/
                    }
                    else
                    {
                        EmailHelperDto emailHelperDto = new EmailHelperDto()
                        {
                            Subject = "Alert - AWS Access is no longer valid.",
                            Action = "A1",
                            Email = "",
                            DynamicFieldsDictionary = new Dictionary<string, string>()
                            {
                                {EmailTemplateFields.NameToReplace, "Helix Admin"},
                                {EmailTemplateFields.TitleToReplace, "Alert - AWS Access is no longer valid"},
                                {
                                    EmailTemplateFields.AlertMsgToReplace,
                                    "Your access key/accountid '" + accessKeyId + "' is now invalid." +
                                    " Please update again for new virtual machines."
                                },
                                {
                                    EmailTemplateFields.ConfirmationMsgToReplace,
                                    "The owner of the Helix Control Panel cloud access set to this account (" +
                                    accessKeyId + ") has been notified of this failed attempt."
                                }
                            }
                        };
                        EmailHelperTransaction.SendEmail(emailHelperDto, true);
                    }

                    return status;
                }

                // Reached only when StartVm returns false; no key check or EC2 call has happened.
                status = new StatusDto
                {
                    IsSuccess = false,
                    FailureMessage = "Operation failed",
                    FailureType = ActionStatus.Error,
                    HttpStatus = HttpStatusCode.InternalServerError
                };
                return status;
            }
            catch (AmazonEC2Exception ex)
            {
                // Same AuthFailure handling as the start and shutdown methods.
                if (ex.ErrorCode == "AuthFailure") //Authentication Failure
                {
                    EmailHelperDto emailHelperDto = new EmailHelperDto()
                    {
                        Subject = "Alert - AWS Access is no longer valid.",
                        Action = "A1",
                        Email = "",
                        DynamicFieldsDictionary = new Dictionary<string, string>()
                        {
                            {EmailTemplateFields.NameToReplace, "Helix Admin"},
                            {EmailTemplateFields.TitleToReplace, "Alert - AWS Access is no longer valid"},
                            {
                                EmailTemplateFields.AlertMsgToReplace,
                                "Your access key/accountid '" + accessKeyId + "' is now invalid." +
                                " Please update again for new virtual machines."
                            },
                            {
                                EmailTemplateFields.ConfirmationMsgToReplace,
                                "The owner of the Helix Control Panel cloud access set to this account (" + accessKeyId +
                                ") has been notified of this failed attempt."
                            }
                        }
                    };
                    EmailHelperTransaction.SendEmail(emailHelperDto, true);
                }

                status = new StatusDto
                {
                    IsSuccess = false,
                    FailureMessage = "Operation failed",
                    FailureType = ActionStatus.Error,
                    HttpStatus = HttpStatusCode.InternalServerError
                };
                return status;
            }
            catch (Exception)
            {
                status = new StatusDto
                {
                    IsSuccess = false,
                    FailureMessage = "Operation failed",
                    FailureType = ActionStatus.Error,
                    HttpStatus = HttpStatusCode.InternalServerError
                };
                return status;
            }
        }



        /// <summary>
        ///     This will returm the VM state with the particular NewVm
        /// </summary>
        public CloudVirtualMachineStatusDto GetAmazonVmCurrentState(int virtualMachineId,
            string accessKeyId, string secretAccessKey, string region, string instanceId)
        {
            CloudVirtualMachineStatusDto status;
            try
            {
                var amazonEc2Helpers = new AmazonEC2Helpers(accessKeyId, secretAccessKey, region);

                // No key validation happens first, so a rejected pair surfaces as an
                // AmazonEC2Exception in the catch.
                var vmStatus = amazonEc2Helpers.GetInstanceStatusByInstanceId(instanceId);



                // The comparison is exact, with no ToUpper as in the power methods. Any value not
                // equal to AmazonVmStatus.Running marks the record shut down, so in-between states
                // count as shut down. The results of StartVm and ShutDownVm do not change the OK
                // status.
                if (vmStatus == AmazonVmStatus.Running)
                {
                    ServersTransaction.VMTransaction.StartVm(virtualMachineId);
                }
                else
                {
                    ServersTransaction.VMTransaction.ShutDownVm(virtualMachineId);
                }

                // Status carries the raw value EC2 returned, while the record was set only through
                // StartVm or ShutDownVm.
                status = new CloudVirtualMachineStatusDto
                {
                    IsSuccess = true,
                    FailureMessage = string.Empty,
                    FailureType = ActionStatus.Successful,
                    HttpStatus = HttpStatusCode.OK,
                    Status = vmStatus
                };
                return status;
            }
            catch (Exception sqlExceptionOrNonSqlException)
            {
                var ex = sqlExceptionOrNonSqlException as AmazonEC2Exception;
                if (ex != null && ex.ErrorCode == "AuthFailure") //Authentication Failure
                {
                    EmailHelperDto emailHelperDto = new EmailHelperDto()
                    {
                        Subject = "Alert - AWS Access is no longer valid.",
                        Action = "A1",
                        Email = "",
                        DynamicFieldsDictionary = new Dictionary<string, string>()
                        {
                            {EmailTemplateFields.NameToReplace, "Helix Admin"},
                            {EmailTemplateFields.TitleToReplace, "Alert - AWS Access is no longer valid"},
                            {
                                EmailTemplateFields.AlertMsgToReplace,
                                "Your access key/accountid '" + accessKeyId + "' is now invalid." +
                                " Please update again for new virtual machines."
                            },
                            {
                                EmailTemplateFields.ConfirmationMsgToReplace,
                                "The owner of the Helix Control Panel cloud access set to this account (" + accessKeyId +
                                ") has been notified of this failed attempt."
                            }
                        }
                    };
                    EmailHelperTransaction.SendEmail(emailHelperDto, true);
                }

                // The failure result carries no Status value.
                status = new CloudVirtualMachineStatusDto
                {
                    IsSuccess = false,
                    FailureMessage = "Operation failed",
                    FailureType = ActionStatus.Error,
                    HttpStatus = HttpStatusCode.InternalServerError
                };

                return status;
            }
        }

        /// <summary>
        /// Get Machine Password
        /// </summary>
        public FetchCloudMachinePasswordDto FetchMachinePassword(
            int vmId,
            string vmGuid,
            string accessKeyId,
            string secretAccessKey,
            string region, FetchCloudMachinePasswordDto passwordDto)
        {
            // On success, the passwordDto passed in is returned with the administrator password the
            // machine was made with and ResultStatus set. The system log is looked up by
            // passwordDto.CloudId, not by vmId or vmGuid.
            try
            {
                var amazonEc2Helpers = new AmazonEC2Helpers(accessKeyId, secretAccessKey, region);

                // An invalid key pair skips the log lookup and the password read entirely.
                var authenticationStatus = amazonEc2Helpers.ValidateAccessKeyAndSecretAccessKey(accessKeyId, secretAccessKey);
                if (authenticationStatus)
                {
                    var response = amazonEc2Helpers.GetSystemLogById(passwordDto.CloudId);
                    // The password comes from the panel's stored VM details for vmId. When no such
                    // VM exists it is null, and the result still reports success.
                    passwordDto.Password = GetAmazonVmDetails(vmId)?.OsAdminPassword;

                    passwordDto.ResultStatus = new StatusDto
                    {
                        IsSuccess = true,
                        FailureMessage = null,
                        FailureType = ActionStatus.Successful,
                        HttpStatus = HttpStatusCode.OK
                    };

                    return passwordDto;
                }

                // A rejected key pair sends no email here. It returns a new DTO, not passwordDto,
                // with FailureMessage 'A1' and an Alert failure type, so the caller's other fields
                // such as CloudId are not carried back.
                return new FetchCloudMachinePasswordDto
                {
                    ResultStatus = new StatusDto
                    {
                        IsSuccess = false,
                        FailureMessage = "A1",
                        FailureType = ActionStatus.Alert,
                        HttpStatus = HttpStatusCode.InternalServerError
                    }
                };
            }
            catch (Exception sqlExceptionOrNonSqlException)
            {
                // Any exception, including an EC2 error from GetSystemLogById, ends here without
                // an alert and with a fresh DTO.
                return new FetchCloudMachinePasswordDto
                {
                    ResultStatus = new StatusDto
                    {
                        IsSuccess = false,
                        FailureMessage = "Operation failed",
                        FailureType = ActionStatus.Error,
                        HttpStatus = HttpStatusCode.InternalServerError
                    }
                };
            }
        }
    }
}
