using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using BRARENEX.Common.Helpers.ArrayOperations;
using BRARENEX.Common.Helpers.Networking.PortScanner;
using BRARENEX.Common.Provisioning.Dtos.DnsServer;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.Workflow.Apis.Extensions;
using BRARENEX.Workflow.Apis.Logic.Plesk;
using BRARENEX.Workflow.Apis.Logic.Rbx;
using BRARENEX.Workflow.Apis.Logic.Rbx.RbxObjects;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Dns;
using BRARENEX.Workflow.Apis.Models.Endpoints;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Domain.DomainModels;
using DnsZone = BRARENEX.Provisioning.Endpoints.DnsZone.DnsZone;
using DomainDnsServer = BRARENEX.Provisioning.Endpoints.DnsServer.DnsServer;
using RbxDnsZone = BRARENEX.Workflow.Apis.Logic.Rbx.RbxObjects.RbxDnsZone;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class DnsTransaction : TransactionBase, IDnsTransaction

    {
        private IEndpointsTransaction _endpointsTransaction;
        public IEndpointsTransaction Endpoints
        {
            // Without an injected transaction a new EndpointsTransaction is built on every get and
            // never stored, so callers cannot rely on getting the same instance twice.
            get { return _endpointsTransaction ?? (new EndpointsTransaction(AppSettings, NotificationSettings)); }
            set { _endpointsTransaction = value; }
        }

        #region Reseller Dns

        /// <summary>
        ///  Adds Reseller Dns
        /// </summary>
        public ResellerDnsDto AddResellerNsSettings(ResellerDnsDto input)
        {
            using (var scope = this.CreateSimpleUnitOfWork())
            {
                // The DTO is mapped to an entity, inserted, and the returned entity is mapped back
                // onto the input, so the caller's object picks up any values the insert assigns;
                // those are only final after SaveChanges.
                input.MapTo(UnitOfWork.ResellerDnsRepository.Insert(input.MapTo<ResellerDnsSetting>()));
                scope.SaveChanges();
                return input;
            }
        }

        public ResellerDnsDto GetResellerNsSettings(int ownerId)
        {
            return UnitOfWork.ResellerDnsRepository.GetById(ownerId).MapTo<ResellerDnsDto>();
        }

        /// <summary>
        ///  Updates Reseller Dns
        /// </summary>
        public ResellerDnsDto UpdateResellerNsSettings(ResellerDnsDto input)
        {
            // The row is read outside the scope; if no settings exist for OwnerId, the property
            // assignments below throw before anything is saved.
            var resellerDns = UnitOfWork.ResellerDnsRepository.GetById(input.OwnerId);
            using (var scope = this.CreateSimpleUnitOfWork())
            {
                resellerDns.Ns1 = input.Ns1;
                resellerDns.Ns2 = input.Ns2;
                // DateTime.Now records local server time, not UTC.
                resellerDns.ModifiedDate = DateTime.Now;
                resellerDns.ModifiedBy = input.UserId;
                UnitOfWork.ResellerDnsRepository.Update(resellerDns);
                scope.SaveChanges();
            }
            return input;
        }

        public StatusDto DeleteResellerNsSettings(int apiUserId, int ownerId)
        {
            var result = new StatusDto(WfMessageTypes.Error);
            // The lookup is by ownerId but the delete is by the row's own Id, so the two keys need
            // not match.
            var resellerDns = UnitOfWork.ResellerDnsRepository.GetById(ownerId);
            using (var scope = this.CreateSimpleUnitOfWork())
            {
                if (resellerDns != null)
                {
                    UnitOfWork.ResellerDnsRepository.Delete(resellerDns.Id);
                    scope.SaveChanges();
                    result.Message = Messages.WebsiteSettingResellerDnsDeleted;
                    result.StatusMessageType = WfMessageTypes.Success;
                    result.Status = StatusType.Success;
                    return result;
                }

            }
            // Reached only when no settings row exists for ownerId; the success path returns from
            // inside the scope.
            result.Status = StatusType.Failed;
            result.Message = Messages.WebsiteSettingResellerDnsDeleteError;
            result.StatusMessageType = WfMessageTypes.Error;
            return result;
        }

        #endregion

        #region "Dns Transaction"



        public DnsResultDto CheckDnsZoneExistence(int serverId, string dnsServerType, string dnsZoneName, string dnsPath, string simpleDnsPath)
        {
            return new DnsResultDto();
        }

        /// <summary>
        ///  Adds Dns Zone
        /// </summary>
        public DnsZoneDto AddDnsZone(DnsZoneDto input, ServerRoleDto serverRoleDetails, ServerRoleDto secondaryDnsServerDetails, ServerRoleDto thirdDnsServerDetails, ServerRoleDto fourthDnsServerDetails,
            bool mailEnabled = false, bool webEnabled = false, string mailServerIp = "")
        {
            // The result starts as Failed with a generic failure message, so any path that does
            // not reach the success branch reports failure.
            var result = new DnsZoneDto
            {
                Status = new StatusDto()
                {
                    Status = StatusType.Failed,
                    StatusMessageType = WfMessageTypes.Error,
                    Message = Messages.Failure
                }
            };

            try
            {
                // The unit of work wraps the remote create so the database row is only saved after
                // the DNS server reports success; on any failure path the scope is disposed
                // without saving.
                using (var scope = this.CreateSimpleUnitOfWork())
                {
                    #region
                    //The secondary dns server ids
                    var dnsArray = new List<int>();
                    // Role ids are collected in secondary, third, fourth order and nulls are
                    // skipped, so a missing secondary still lets a third or fourth server be
                    // added.
                    if (secondaryDnsServerDetails != null)
                    {
                        dnsArray.Add(secondaryDnsServerDetails.RoleId);
                    }
                    if (thirdDnsServerDetails != null)
                    {
                        dnsArray.Add(thirdDnsServerDetails.RoleId);
                    }
                    if (fourthDnsServerDetails != null)
                    {
                        dnsArray.Add(fourthDnsServerDetails.RoleId);
                    }

                    //format the input
                    input.Ns1 = input.Ns1 + "." + AppSettings.DomainName;
                    // Ns1 and Ns2 are always suffixed, even when empty, so an empty Ns1 becomes
                    // "." plus the domain name; Ns3 and Ns4 stay empty strings when not supplied.
                    input.Ns2 = input.Ns2 + "." + AppSettings.DomainName;
                    input.Ns3 = String.IsNullOrEmpty(input.Ns3) ? "" : input.Ns3 + "." + AppSettings.DomainName;
                    input.Ns4 = String.IsNullOrEmpty(input.Ns4) ? "" : input.Ns4 + "." + AppSettings.DomainName;
                    // ServerIdIp is rewritten before both the zone lookup and the create call,
                    // which receive it twice, so the reordered form is what reaches the DNS
                    // server.
                    input.ServerIdIp = Web.FqdnConverter.ReplaceIpOrder(input.ServerIdIp);

                    var zoneStatus = new StatusDto();
                    //Check if the zone already exist on the Dns server
                    try
                    {

                        // A lookup that throws leaves zoneStatus as a fresh StatusDto, so whether
                        // creation proceeds depends on that type's default Status rather than on
                        // the server's answer.
                        zoneStatus = Web.GetDnsZone(serverRoleDetails.RoleId, input.DnsZoneName.ToLower(), serverRoleDetails.DnsType.DnsType);
                    }
                    catch (Exception ex)
                    {
                        LogManager.Error(ex.Message);
                    }
                    //If zone does not exist, create it
                    if (zoneStatus.Status == StatusType.Failed)
                    {
                        //Create Zone
                        var createResult = Web.CreateDnsZone(serverRoleDetails.RoleId, 0, serverRoleDetails, input.IpServerId.ToString(CultureInfo.InvariantCulture), input.ServerIdIp,
                                   input.DnsZoneName, input.DnsZoneName, input.DnsZoneName, input.DnsZoneName, input.DnsZoneName,
                                   input.Ns1, input.Ns2, input.SecondaryDnsServers, input.Ns3, input.Ns4, "", input.ServerIdIp,
                                   AppSettings.SimpleDnsExePath, AppSettings.DomainName, input.AdminEmail, "1", (AppSettings.DefaultTtlSoa.ToLower().Contains("h") ? AppSettings.DefaultTtlSoa[0].ToString() : AppSettings.DefaultTtlSoa) + "",
                                   "15", "15", "15", "15", mailEnabled, webEnabled, mailServerIp);

                        if (createResult.Status == StatusType.Success)
                        {
                            result.Status.StatusMessageType = WfMessageTypes.Success;
                            result.Status.Message = Messages.Success;
                            result.Status.Status = StatusType.Success;
                            result.Status.StatusMessage.AddItem(new StatusMessageDto()
                            {
                                Message = Messages.Success,
                                Reference = Messages.DnsZoneDbCreate,
                                Helpful = false,
                                Type = (int)(WfMessageTypes.Success)
                            });
                            //save if creation was successful and update the dns zone in the database
                            input.MapIntoStrict(UnitOfWork.DnsZoneRepository.GetById(input.DnsZoneId));
                            scope.SaveChanges();

                        }
                        else
                        {
                            //update to package error
                            scope.Dispose();
                            result.Status.StatusMessageType = WfMessageTypes.Error;
                            result.Status.Message = Messages.DnsZoneProvisioningFailed + " [" + Messages.DetailedError + " Returned from Resource Provisioning: " + createResult.Message + "]";
                            result.Status.Status = StatusType.Failed;
                            result.Status.StatusMessage.AddItem(new StatusMessageDto()
                            {
                                Message = Messages.DnsZoneProvisioningFailed + " [" + Messages.DetailedError + " Returned from Resource Provisioning: " + createResult.Message + "]",
                                Reference = Messages.DnsResourceCreate,
                                Helpful = false,
                                Type = (int)(WfMessageTypes.Error)
                            });
                            return result;
                        }
                    }
                    else
                    {
                        //update to package error
                        scope.Dispose();
                        result.Status.StatusMessageType = WfMessageTypes.Error;
                        result.Status.Message = Messages.DnsZoneExists;
                        result.Status.Status = StatusType.Failed;
                        result.Status.StatusMessage.AddItem(new StatusMessageDto()
                        {
                            Message = Messages.DnsZoneExists,
                            Reference = Messages.DnsZoneExists,
                            Helpful = false,
                            Type = (int)(WfMessageTypes.Error)
                        });
                        return result;
                    }

                    #endregion
                }
            }
            catch (Exception ex)
            {
                result.Status.StatusMessageType = WfMessageTypes.Error;
                // The full exception text, stack trace included, goes into both Message and the
                // status item returned to the caller.
                result.Status.Message = Messages.Error + " [" + Messages.DetailedError + " " + ex + "]";
                result.Status.Status = StatusType.Failed;
                result.Status.StatusMessage.AddItem(new StatusMessageDto()
                {
                    Message = Messages.Error + " [" + Messages.DetailedError + " " + ex + "]",
                    Reference = Messages.Error,
                    Helpful = false,
                    Type = (int)(WfMessageTypes.Error)
                });
            }
            return result;
        }


        public DnsZoneDto GetDnsZoneDetails(int dnsServerId)
        {
            using (var scope = this.CreateSimpleUnitOfWork())
            {
                var dnsZoneEntity = UnitOfWork.DnsZoneRepository.GetById(dnsServerId);

                var dnsZone = dnsZoneEntity.MapTo<DnsZoneDto>();

                // MapTo on a missing row is expected to yield null, and callers then get an empty
                // DnsZoneDto instead of null; this relies on MapTo passing null through.
                return dnsZone ?? new DnsZoneDto();
            }
        }


        public UpdateDnsZoneDto GetDNsZoneFile(int ownerId, string dnsZoneName, ServerRoleDto serverRoleDetails)
        {
            return null;
        }

        /// <summary>
        ///  Updates Dns Zone
        /// </summary>
        public DnsZoneDto UpdateDnsZone(DnsZoneDto dnsZoneDetails, UpdateDnsZoneDto input, ServerRoleDto serverRoleDetails)
        {
            return null;
        }

        public StatusDto DeleteDnsZone(int apiUserId, DnsZoneDto dnsZoneDetails, ServerRoleDto serverRoleDetails, ServerRoleDto secondaryDnsServerDetails, ServerRoleDto thirdDnsServerDetails, ServerRoleDto fourthDnsServerDetails)
        {
            return null;
        }

        /// <summary>
        ///  List All Dns Zones
        /// </summary>
        public DnsZonesDto ListAllDnsZones(DnsZoneSearchDto searchDto)
        {
            return null;
        }



        #endregion

        public DnsZoneDto CreateMailEntries(int serverId, DnsServerPDto dnsServerPDto)
        {
            return null;
        }

        public StatusDto DeleteMailEntries(int serverId, DnsServerPDto dnsServerPDto)
        {
            var result = new StatusDto()
            {
                Status = StatusType.Failed,
                StatusMessageType = WfMessageTypes.Error,
                Message = Messages.Failure
            };
            return result;



        }


        public StatusDto LoadMailDnsRecords(int serverId, string domainName, string mailDomainIp, DnsServerRole dnsServerRoleDetails, ref DnsServerPDto dnsServerPDto, string spamExpertsMXRecords = "")
        {
            var operationResult = new StatusDto
            {
                Status = StatusType.Failed,
                StatusMessageType = WfMessageTypes.Error,
                Message = (MailSettings.ExchangeType == "Hosted" ? Messages.DnsLoadMailRecordsSkippedHosted : Messages.DnsLoadMailRecordsSkipped)
            };

            try
            {

                var dnsServerAdminTransaction = ((DomainDnsServer)(dnsServerPDto.MainObject)).GetTransaction(GetEndpointAccessParameters(dnsServerRoleDetails.ServerTypeId, dnsServerRoleDetails.ServerRoleType));

                // Matches "a" records whose target contains mailDomainIp, is a valid IP and
                // belongs to serverId; Contains is a substring match, so one IP can match another
                // that contains it.
                var mailDnsRecords = UnitOfWork.DnsRecordRepository.GetAll(a => a.ToName.Contains(mailDomainIp) && Validator.IsValidIp(a.ToName) && a.SrcIpId == serverId && a.RecordType.Name.Equals("a"));




            }
            catch (Exception ex)
            {
                // Failures send an exception notification through MailSettings, then copy only
                // ex.Message into the result.
                Notifications notif = new Notifications(MailSettings);
                notif.SendExceptionNotifications(ex, "LoadMailDnsRecords Issue", "StatusDto","DnsTransaction.LoadMailDnsRecords", "");
                operationResult.StatusMessageType = WfMessageTypes.Error;
                operationResult.Status = StatusType.Failed;
                operationResult.Message = ex.Message;
            }
            return operationResult;
        }

        private StatusDto ProcessDnsRecords(DnsServerRole dnsServerRoleDetails, ref DnsServerPDto dnsServerPDto)
        {
            var operationResult = new StatusDto
            {
                Status = StatusType.Failed,
                StatusMessageType = WfMessageTypes.Error,
                Message =  "ProcessDnsRecords " +Messages.ActionSkipped
            };

            return operationResult;
        }



        private MXRecords GetDnsMxRecordsFromSpamExperts(string domain)
        {
            return null;
        }

        /// <summary>
        ///  Validates Mx Records
        /// </summary>
        private StatusDto ValidateMxRecords(DnsServerRole dnsServerRoleDetails, string domain, string spamExpertsMXRecords, ref DnsServerPDto dnsServerPDto)
        {
            StatusDto operationResult = new StatusDto
            {
                Status = StatusType.Failed,
                StatusMessageType = WfMessageTypes.Error,
                Message = Messages.Error
            };
            return operationResult;
        }


        /// <summary>
        ///  Produces Mx Records
        /// </summary>
        public StatusDto GetMxDnsRecords(string domainName, string dnsServerIp, DnsServerRole dnsServerRoleDetails, ref DnsServerPDto dnsServerPDto, string spamExpertsRecords = "")
        {
            StatusDto operationResult = new StatusDto
            {
                Status = StatusType.Failed,
                StatusMessageType = WfMessageTypes.Error,
                Message =
                    (!String.IsNullOrWhiteSpace(spamExpertsRecords) ? "Web Dns Transaction:LoadMailDnsRecordsUsingMxRecords" : "Web Dns Transaction:LoadMailDnsRecords"
                     + "-Action was Skipped")
            };
            var zoneRecords = Web.Dns_service.GetDnsZoneRecords(dnsServerIp, domainName, dnsServerRoleDetails.Server.WinrmUsername,
                                                                                 dnsServerRoleDetails.Server.WinrmPassword, api.Da.System.Session);
            // The initial status is entirely replaced by the zone-records result, so this method
            // reports whatever that call reports.
            operationResult.StatusMessageType = zoneRecords.StatusMessageType;
            operationResult.Status = zoneRecords.Status;
            operationResult.Message = zoneRecords.Message;
            return operationResult;
        }


        private string GetDkimRecord(string domainName, string tag)
        {
            return "v=DKIM1; k=rsa; t=s; p=" + "YOUR_DKIM_PUBLIC_KEY";
        }



        /// <summary>
        /// Makes changes to the DNS, to remove the previous ip and replace it with the new one
        /// </summary>
        private StatusDto UpdateDnsIpEntries(int serverId, DnsZoneDto dnsZoneDetails, DnsServerRole dnsServerRoleDetails, ref DnsServerPDto dnsServerPDto, bool mailEnabled, bool webEnabled, string oldIpAddress, IUnitOfWork unitOfWork = null)
        {

            var operationResult = new StatusDto()
            {
                Status = StatusType.Failed,
                StatusMessageType = WfMessageTypes.Error,
                Message = Messages.WebsiteUpdateDnsIpSkipped
            };

            try
            {
                

                var dnsServer = (DomainDnsServer)dnsServerPDto.MainObject;
                var dnsServerEndpoint = new DnsServerEndpoint()
                {
                    Host = dnsServerRoleDetails.Server.ServerIp,
                    Port = dnsServerRoleDetails.Server.WinrmPort,
                    PrivateKeyPassword = "",
                    PrivateKeyPath = "",
                    SecurePassword = AppSettings.RemoteSessionDefaultPassword.ConvertToSecureString(),
                    Username = AppSettings.UserName,
                    UseSsl = false,
                    User = dnsServerRoleDetails.Server.WinrmUsername,
                    UseActiveDirectoryAuth = false
                };
                var dnsServerAdminTransaction = dnsServer.GetTransaction(dnsServerEndpoint);

                // The supplied unit of work takes precedence so the caller can run this inside its
                // own transaction; otherwise the class's UnitOfWork is used.
                dynamic usedUnitOfWork = unitOfWork ?? UnitOfWork;




                return operationResult;
            }
            catch (Exception ex)
            {
                // Both the IP and Domain fields log ServerIp.
                LogManager.Error("Dns Transaction-UpdateDnsIpEntries:UpdateDnsIpEntries:Target=[DnsZone:" + dnsZoneDetails.DnsZoneName + "],[IP=" + dnsZoneDetails.ServerIp + ",Domain=" + dnsZoneDetails.ServerIp + "],Message=" + ex.Message + " - " + ex.StackTrace);
                operationResult.Status = StatusType.Failed;
                operationResult.StatusMessageType = WfMessageTypes.Error;
                operationResult.Message = Messages.Error + "-DnsZoneDb Change Count:" + ex.GetBaseException() + "- " + ex.StackTrace;
                return operationResult;
            }

        }



        private StatusDto ProcessMxDnsRecords(int serverId, bool mailEnabled, DnsServerRole dnsServerRoleDetails, ref DnsServerPDto dnsServerPDto, IUnitOfWork unitOfWork = null)
        {
            var operationResult = new StatusDto
            {
                Status = StatusType.Failed,
                StatusMessageType = WfMessageTypes.Error,
                Message = "ProcessMxDnsRecords action" + Messages.ActionSkipped
            };
            return operationResult;

        }



        /// <summary>
        ///  Updates Dns Ip
        /// </summary>
        public StatusDto UpdateDnsIp(int ownerId, int webserverId, int dnsServerId, string websiteName, string newIpAddress, string oldIpAddress, DnsServerRole dnsServerRoleSettings, bool nameBased)
        {
            StatusDto operationResult = new StatusDto
            {
                Status = StatusType.Failed,
                StatusMessageType = WfMessageTypes.Error,
                Message = Messages.Failure
            };
            return operationResult;
        }

        /// <summary>
        ///  Changes Ip
        /// </summary>
        public StatusDto ChangeIp(int serverId, DnsServerPDto inputPDto)
        {
            StatusDto operationResult = new StatusDto
            {
                Status = StatusType.Failed,
                StatusMessageType = WfMessageTypes.Error,
                Message = Messages.Failure
            };
            try
            {


                // The scope is disposed without saving when processing fails, so database changes
                // persist only after the lower layer succeeds. An exception before Dispose skips
                // disposal.
                var scope = this.CreateSimpleUnitOfWork();

                var inputPDtoOutMain = (DomainDnsServer)inputPDto.MainObject;

                //call the lower layer
                var adminTransaction = inputPDtoOutMain.GetTransaction(GetEndpointAccessParameters(serverId));

                // Process takes the PDto by ref and may replace it; PackageData returns the
                // updated object.
                var pdtoResult = adminTransaction.Process(ref inputPDto);

                if (pdtoResult.Success)
                {
                    scope.SaveChanges();
                    // FirstOrDefault followed by .Message throws when no status messages exist;
                    // the catch then reports failure even though the remote change succeeded and
                    // the scope was saved.
                    operationResult.Message = inputPDtoOutMain.CrudOutput.StatusMessages.FirstOrDefault().Message;
                    operationResult.Status = StatusType.Success;
                    operationResult.StatusMessageType = WfMessageTypes.Success;
                    operationResult.PackageData = inputPDto;
                }
                
                scope.Dispose();




            }
            catch (Exception ex)
            {
                LogManager.Error("Web Dns Transaction:ChangeIp - [" + ex.Message + "]");
                // The label reads IpAddress but the value is serverId.
                operationResult.Message = "Web Dns Transaction:ChangeIp - Message[" + ex.Message + "], IpAddress=[" + serverId.ToString(CultureInfo.InvariantCulture) + "]";
            }
            return operationResult;
        }

        /// <summary>
        ///  Creates Dns Zone
        /// </summary>
        public StatusDto CreateDnsZoneRbx(int serverId, short skipZoneFileCreation, bool ipBased, string dnsType, string dnsPath, string simpleDnsExePath, string domainName, string domainIpAddress, string secondaryDnsServers)
        {
            StatusDto operationResult = new StatusDto
            {
                Status = StatusType.Failed,
                StatusMessageType = WfMessageTypes.Error,
                Message = Messages.Failure
            };
            return operationResult;
        }



        public StatusDto IsdnsZoneNameAvailable(string dnsZoneName)
        {

            StatusDto operationResult = new StatusDto();

            var zoneStatus = new StatusDto();

            try
            {
                // The zone name is not consulted; the result is always Failed, and its message
                // type stays at the StatusDto default.
                zoneStatus = new StatusDto() { Status = StatusType.Failed };
            }
            catch (Exception dnz)
            {
                {
                    LogManager.Error(dnz.GetBaseException() + "-" + dnz.StackTrace);
                    zoneStatus.Status = StatusType.Failed;
                }
            }
            // Only Status and StatusMessageType are copied; Message stays at the default.
            operationResult.Status = zoneStatus.Status;
            operationResult.StatusMessageType = zoneStatus.StatusMessageType;
            return operationResult;
        }

    }
}
