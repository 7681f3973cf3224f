#region

using System;
using System.Data;
using System.Linq;
using HC.Common;
using HC.Common.Constants;
using HC.Common.Helpers;
using HC.Common.Helpers.Tenant;
using HC.Common.Http;
using HC.Common.Logging;
using HC.Common.Validation;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.MailDomain;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Report;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Exceptions;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using HC.Common.Configuration;
using HC.Possible.Models.Dtos;
using HC.Possible.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Controllers.Patch;
using HC.Possible.Models.Dtos.ServerRole;
using BRARENEX.Workflow.Apis.Models.ClientAdmin;

#endregion

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class MailDomainTransaction : TransactionBase, IMailDomainTransaction
    {
        public IEndpointsTransaction Endpoints { get; set; }
        public IDnsTransaction DnsTransactionObj { get; set; }
        public ILicenseTransaction License { get; set; }

        public MailServerSettingsListDto GetMailServerInfo(InputMailServerSettingsDto inputDto)
        {
            var mailServerSettingsListDto = new MailServerSettingsListDto();
            var serverBll = GetBll<DAL.Finity.ServerEntityFinityModelContainer>();
           
            // A direct server lookup is used only when a positive ServerId is given and no basket
            // type is given. Otherwise ServerId is read as the basket, event or case id named by
            // IfBasketId.
            if ((inputDto.ServerId)>0 && string.IsNullOrEmpty(inputDto.IfBasketId))
            {
                var serverId = serverBll.GetByID(inputDto.ServerId);
                var mailServerInfo = serverId.MailServer;

                var mailServerSetting = mailServerInfo.ServerPort.ToList();

                mailServerSettingsListDto.MailServerSettings = MapTo<List<MailServerSettingDto>>(mailServerSetting);
                return mailServerSettingsListDto;
            }

            var provisionSerial = "";

            // Each basket type resolves a provisioning serial from a different table. An unknown
            // type leaves the serial empty, which then matches only servers whose code is empty.
            if (inputDto.IfBasketId == "EventCase")
            {
                var bucketsBll = GetBll<DAL.Finity.CaseBucketEntityFinityModelContainer>();
                var retData = bucketsBll.Find(m => m.BucketId == inputDto.ServerId).ToList();

                if (retData.Count > 0)
                {
                    provisionSerial = retData.Select(x => x.ProvisioningCode).FirstOrDefault();
                }
            }
            else
            {
                if (inputDto.IfBasketId == "HCPRO_EventCase")
                {
                    var eventWorkflowBll = GetBll<DAL.LegacyHCPro.EventWorkflowRequestEntityEventCaseModelContainer>();
                    var fullWo = eventWorkflowBll.Find(m => m.Id == inputDto.ServerId).FirstOrDefault();
                    if (fullWo != null) provisionSerial = fullWo.ProvisionSerialNumber;
                }
                else
                {
                    if (inputDto.IfBasketId == "HCPRO_EventCaseId")
                    {
                        var casesBll = GetBll<DAL.LegacyHCPro.CaseEntityMessageLogModelContainer>();
                        var retData = casesBll.Find(m => m.CaseId == inputDto.ServerId).ToList();

                        if (retData.Count > 0)
                        {
                            provisionSerial = retData.Select(x => x.ProvisionSerialNumber).FirstOrDefault();
                        }
                    }
                }
            }


            var servers = serverBll.Find(m => m.ProvisioningCode == provisionSerial);

            // No server matching the resolved serial throws, so the FirstOrDefault below never
            // yields null.
            if (servers.Count() == 0) throw new InvalidServerSerialException();

            var server = servers.FirstOrDefault();

            var mailServerFromDb = server.MailServer;


            var mailServerSettings = mailServerFromDb.ServerPort.ToList();
            mailServerSettingsListDto.MailServerSettings = MapTo<List<MailServerSettingDto>>(mailServerSettings);
            return mailServerSettingsListDto;
        }
        public MailDomainsDto ListAllMailDomains(MailDomainSearchDto searchDto)
        {
            // With no name and no notes, everything is listed. A name takes precedence over notes
            // when both are given.
            if (String.IsNullOrEmpty(searchDto.MailDomainName) &&
                String.IsNullOrEmpty(searchDto.NotesToSearch))
            {
                // No search criteria specified

                var allMailDomainList = ListAll();
                ExecuteIfServerIsInSessionOrThrow(allMailDomainList.MailDomainList.Select(i => i.Resource).ToList(),
                    (int)CResourceTypes.MailDomain, GetContextTenant(), Request);

                return allMailDomainList;
            }

            if (String.IsNullOrEmpty(searchDto.MailDomainName) == false)
            {
                // Matches the exact name or any name that starts with "<name>.". For example,
                // "shop" matches "shop" and "shop.example.com", but not "shopping.com".
                var dnsMailDomainList = ListAll(i => i.Name == searchDto.MailDomainName ||
                                                     i.Name.StartsWith(searchDto.MailDomainName + "."));
                ExecuteIfServerIsInSessionOrThrow(dnsMailDomainList.MailDomainList.Select(i => i.Resource).ToList(),
                    (int)CResourceTypes.MailDomain, GetContextTenant(), Request);

                return dnsMailDomainList;
            }

            // Notes terms are comma-separated. Only domains whose notes are non-null are
            // considered.
            var notesWords = searchDto.NotesToSearch.Split(',');
            var mailDomainListAll = ListAll(i => i.CResource.Notes != null);
            ExecuteIfServerIsInSessionOrThrow(mailDomainListAll.MailDomainList.Select(i => i.Resource).ToList(),
                (int)CResourceTypes.MailDomain, GetContextTenant(), Request);

            var mailDomains = BreakNotesAndReturnWords(mailDomainListAll.MailDomainList);
            var svrObj = GetWordsFromNotes(mailDomains, notesWords, "Notes");
            return svrObj;
        }

        public MailDomainDto AddMailDomain(MailDomainDto input, 
			ServerRoleDto serverRoleDetailsForMail,
            ServerRoleDto serverRoleDetails = null,
            ServerRoleDto secondaryDnsRoleDetails = null,
            ServerRoleDto thirdDnsRoleDetails = null,
            ServerRoleDto fourthDnsRoleDetails = null,
			string webConfFilePath = null)
        {
            input.Name = input.MailDomainName;

            var uname = input.Name;
            var adminEmailAddress = uname + "@" + input.Name;
            var adminDefaultAlias = input.Name;

            // ExecuteCommand per mail server model
            var tempProvidername = "";
            var serversBll = GetBll<DAL.Finity.ServerEntityFinityModelContainer>();
            var serverId = serversBll.GetByID(serverRoleDetailsForMail.ServerId);

            var serverProvisioningCode = serverId.ProvisioningCode;
            var serverProvisioningModel = DAL.Provisioning.CServerEntityProvisioningModelContainer.Create();

            if (serversBll.Find(m => m.AccountId == serverId.AccountId) != null)
            {
                var serverList = serversBll.Find(m => m.AccountId == serverId.AccountId).ToList();
                var mailDomainBll = GetBll<DAL.Finity.MailDomainEntityFinityModelContainer>();
                if (
                    mailDomainBll.Find(m => m.Name == input.MailDomainName && m.MailServerId == serverId.MailServerId) !=
                    null)
                {
                    var existingMailDomain = mailDomainBll.Find(m => m.Name == input.MailDomainName &&
                                                                     m.MailServerId == serverId.MailServerId);
                    // If a domain with this name already exists on the same mail server, the
                    // method returns a blank DTO instead of throwing. Callers detect the duplicate
                    // by the empty MailDomainName.
                    if (existingMailDomain.Count() > 0)
                        return new MailDomainDto
                        {
                            MailDomainName = "",
                            CacheId = "",
                            AutomationParameterId = input.AutomationParameterId,
                            ExecutionOutput = "",
                            ExecutionStatus = "",
                            JobLogId = input.JobLogId,
                            ProvisionCode = "",
                            ProvisionApiUrl = ""
                        };
                }

                // The limit check is skipped only when the configuration flag is set and the
                // config path contains "dnet-". A null path always enforces the limit.
                var mailDomainObj = WebConfigurationKeys.MailDomainLimitIgnore &&
                    (webConfFilePath != null && webConfFilePath.Contains("dnet-"));
                if(mailDomainObj == false) { 
                    // All domains on every server of the same account are counted, so the limit
                    // applies per account, not per server.
                    var resourceCount = mailDomainBll.Find(m => serverList.Select(x => x.Id).Contains(m.MailServerId));

                    var mailServerCapasityToken = License.GetMailServerInfo(new DtoValueBase<string>
                        {
                            Value = serverId.MailServer.MailServerType
                        })
                        .GetCustomFieldValue<int>(CustomFieldKeys.ResourceValues.MaxMailDomainsPerInstance);

					// The limit is reached when the existing count is greater than or equal to the
					// licensed maximum. With a maximum of 5 and 5 existing domains, the add is
					// refused with a marker output rather than an exception.
					if (resourceCount.Count() >= mailServerCapasityToken)
						return new MailDomainDto
						{
							MailDomainName = "",
							CacheId = "",
							AutomationParameterId = input.AutomationParameterId,
							ExecutionOutput = "Server-Limit-Hit-For-MailServerType",
							ExecutionStatus = ""
						};
                    } // We check mail domain limit here

                }


            var guid0 = Guid.NewGuid().ToString();

            //Check mail server type and then hit command

            serverId = serversBll.GetByID(serverRoleDetailsForMail.ServerId);


            if (serverId.MailServer.MailServerType == "SmarterMail")
            {
                // Get the server settings dto before we make the command
                var jobRunForSmarterMail = serverRoleDetailsForMail.RunAs;
                // RunAs is cleared while the port settings are read and restored right after, so
                // the lookup runs without the job credentials. It is restored before
                // ExecuteCommand uses the role, so the order matters.
                serverRoleDetailsForMail.RunAs = null;
                var smarterMailServerSettingsDto = GetMailServerInfo(new InputMailServerSettingsDto
                {
                    ServerId = serverRoleDetailsForMail.ServerId
                });
                serverRoleDetailsForMail.RunAs = jobRunForSmarterMail;

                var criteria0 = new
                {
					server_id = serverRoleDetailsForMail.ServerId,
                    unique_id = guid0,
                    domain_name = input.MailDomainName,
                    administrator_default_alias = adminDefaultAlias,
                    administrator_email_address = adminEmailAddress,
                    mail_domain_ip_address = input.MailDomainIpAddress,
                    mail_server_model = WorkflowConstants.MailServerModelSmarterMail,
                    mail_server_settings = smarterMailServerSettingsDto.MailServerSettings
                };

                Hc3WorkflowLogger.LogTrace("criteria 0");
                Hc3WorkflowLogger.LogTrace(JsonHelper.ToJson(criteria0));

				var strCommand0 = string.Format(@"cd {0} && ./hc3-mail-server admin-create-mail-domain {1}",
					QuoteShellArgument(input.MailServerAgentPath), QuoteShellArgument(JsonHelper.ToJson(criteria0)));

                Hc3WorkflowLogger.LogTrace(strCommand0);

                var execOutput0 = ExecuteCommand("mail", serverId, serverRoleDetailsForMail, strCommand0, true);

                Hc3WorkflowLogger.LogTrace(JsonHelper.ToJson(execOutput0));


                var cacheOutputObj0 = GetCommandResultFromCache(guid0);


                // The provider name is built from the execution's provisioning code and the first
                // two cached result entries, for example "P1-a-b". The cache must hold at least
                // two entries, or indexing throws.
                tempProvidername = execOutput0.ProvisioningCode + "-" + cacheOutputObj0.Caches[0].ToString() + "-" +
                                   cacheOutputObj0.Caches[1].ToString();
            }


            if (serverId.MailServer.MailServerType == "HMailServer")
            {
                // Get the server settings dto before we make the command
                var jobRunForHMailServer = serverRoleDetailsForMail.RunAs;
                // RunAs is cleared around the settings lookup and restored before the command
                // runs, as in the SmarterMail branch.
                serverRoleDetailsForMail.RunAs = null;

                var hMailServerServerSettingsDto = GetMailServerInfo(new InputMailServerSettingsDto
                {
                    ServerId = serverRoleDetailsForMail.ServerId
                });
                serverRoleDetailsForMail.RunAs = jobRunForHMailServer;

                var criteria0 = new
                {
					server_id = serverRoleDetailsForMail.ServerId,
                    unique_id = guid0,
                    domain_name = input.MailDomainName,
                    administrator_default_alias = adminDefaultAlias,
                    administrator_email_address = adminEmailAddress,
                    mail_domain_ip_address = input.MailDomainIpAddress,
                    mail_server_model = WorkflowConstants.MailServerModelHmailServer,
                    mail_server_settings = hMailServerServerSettingsDto.MailServerSettings
                };

                Hc3WorkflowLogger.LogTrace("criteria 0");
                Hc3WorkflowLogger.LogTrace(JsonHelper.ToJson(criteria0));

				var strCommand0 = string.Format(@"cd {0} && ./hc3-mail-server admin-create-mail-domain {1}", 
					QuoteShellArgument(input.MailServerAgentPath), QuoteShellArgument(JsonHelper.ToJson(criteria0)));

                Hc3WorkflowLogger.LogTrace(strCommand0);

                var execOutput0 = ExecuteCommand("mail", serverId, serverRoleDetailsForMail, strCommand0);

                Hc3WorkflowLogger.LogTrace(JsonHelper.ToJson(execOutput0));


                var cacheOutputObj0 = GetCommandResultFromCache(guid0);


                // This is the same provider-name format as the SmarterMail branch. The stored
                // resource name depends on it.
                tempProvidername = execOutput0.ProvisioningCode + "-" + cacheOutputObj0.Caches[0].ToString() + "-" +
                                   cacheOutputObj0.Caches[1].ToString();
            }

            var epObj = new ApiCallInputDto();
            var saveEpResponse = new SaveEndpointResponseDto();

            CResourceResource containerResourceResource;

            Hc3WorkflowLogger.LogTrace("serverprovisioningcode");
            Hc3WorkflowLogger.LogTrace(serverProvisioningCode);

            // container
            var serverProvisionDto = serverProvisioningModel.CServerEntities.Where(m => m.ServerCode == serverProvisioningCode).ToList();

            // A server code with no provisioning entry is treated as an invalid serial. This
            // happens after the mail agent command has already run on the server.
            if (serverProvisionDto.Count() == 0)
                throw new InvalidServerSerialException();

            foreach (var eps in serverProvisionDto)
            {
                epObj.Data.uniqueId = guid0;
                epObj.Data.automationParameterId = input.AutomationParameterId;
                epObj.Data.appServerToken = eps.ApiToken;
                epObj.Data.endpointName = "admin-create-mail-domain";
                epObj.Data.endpointParameters = new DtoBase()
				{
					ExtendedProperties = new JObject {
						{"server_id", JToken.FromObject( serverRoleDetailsForMail.ServerId ) }
					}
				};
                epObj.Data.hasApiCalls = input.HasAPICalls;
                epObj.Data.execOutput = "";
                epObj.Data.execStatus = "";


                var templist = new WorkflowTransactionResponse
                {
                    ApiCacheId = guid0,
                    SerialNumber = eps.ServerCode,
                    ExecutionStatus = epObj.Data.execStatus,
                    ExecutionOutput = epObj.Data.execOutput,
                    AutomationParameterId = input.AutomationParameterId,
                };


                // The response is keyed by the caller's CacheId. The agent's unique id (guid0) is
                // stored only as ApiCacheId inside the response.
                Resources.Add(input.CacheId, templist);


                // The mail domain resource is named "<domain>-<provider name>". It is attached to
                // the DNS role server when one is given, and otherwise to the mail server.
                CResource res = ResourceTransaction.Add(new CResource(),
                    input.Name + "-" + tempProvidername,
                    input.Notes, CResourceTypeIds.MailDom,
                    serverRoleDetails?.ServerId ?? serverRoleDetailsForMail.ServerId);

                CResource resCont;

                resCont = ResourceTransaction.Add(new CResource(),
                    eps.Name,
                    eps.Note, CResourceTypeIds.Server,
                    eps.ServerId);


                epObj.Data.provisionCode = eps.ServerCode;

                // Links the new mail domain resource to its server resource as "resource of".
                // ListSystemMailDomains later finds domains through this MailDom-to-Server link.
                containerResourceResource = ResourceTransaction.Add(res, resCont, CResourceResourceTypes.ResourceOf);
                if (CResourceResourceTypes.ResourceOf != null)
                    ResourceResourceTransaction.Add(res, resCont, CResourceResourceTypes.ResourceOf);

                // Records an "execute" entry for the new resource against the automation parameter
                // and job log.
                ResourceTransaction.Add(new List<CResource>() {res},
                    input.AutomationParameterId, "execute", 0, input.JobLogId);

                ExecuteIfServerIsInSessionOrThrow(res, (int)CResourceTypes.Server,
                    GetContextTenant(), Request);

                // Any failure while queuing the API call is swallowed. The domain resources
                // recorded above stay in place either way.
                try
                {
                    // Execute on provision server
                    Endpoints.AddApiCall(epObj);
                    Hc3WorkflowLogger.LogTrace("epobjdata dto");
                    Hc3WorkflowLogger.LogTrace(JsonHelper.ToJson(epObj.Data));
                }
                catch (Exception)
                {
                }

                // Only the first provisioning entry is processed. The loop runs once even when
                // several rows share the server code.
                break;
            }


            // Index 0 is safe here because the empty case threw above.
            var provisionServer = serverProvisionDto[0].ServerCode;
            var returnData = GetTransactionRequestResponse(epObj.Data.uniqueId, input.AutomationParameterId,
                provisionServer);

            var newMailDomainDto = new MailDomainDto
            {
                MailDomainName = input.MailDomainName,
                CacheId = epObj.Data.uniqueId,
                AutomationParameterId = input.AutomationParameterId,
                ExecutionOutput = returnData.ExecutionOutput,
                ExecutionStatus = returnData.ExecutionStatus,
                JobLogId = input.JobLogId,
                ProvisionCode = returnData.SerialNumber,
                ProvisionApiUrl = returnData.ProvisionApiUrl
            };


            // Throws when the execution reported an error, so a failed provisioning surfaces to
            // the caller even though the resources were recorded above.
            ThrowIfError(newMailDomainDto.ExecutionStatus, newMailDomainDto.ExecutionOutput);

            return newMailDomainDto;
        }

        public MailDomainDto GetMailDomainDetails(int mailDomainId)
        {
            // Looks the domain up through the full unfiltered listing, which also applies the
            // session check. An unknown id returns null.
            var mailDomainDetails = ListAllMailDomains(new MailDomainSearchDto()).MailDomainList
                .Where(x => x.Resource.CResource.ResourceId == mailDomainId).FirstOrDefault();
            
            return mailDomainDetails;
        }
        public StatusDto DeleteMailDomain(MailDomainDto mailDomainDetails, ServerRoleDto serverRoleDetailsForMail)
        {
            var criteria = new
            {
				server_id = serverRoleDetailsForMail.ServerId,
                domain_name = mailDomainDetails.MailDomainName
            };

			var strCommand = string.Format(@"cd {0} && ./hc3-mail-server admin-delete-mail-domain {1}", 
				QuoteShellArgument(mailDomainDetails.MailServerAgentPath), QuoteShellArgument(JsonHelper.ToJson(criteria)));
			
            var serverBll1 = GetBll<DAL.Finity.ServerEntityFinityModelContainer>();
            var server = serverBll1.GetByID(serverRoleDetailsForMail.ServerId);

            var execOutput = ExecuteCommand("mail", server, serverRoleDetailsForMail, strCommand);

            var statusDto = new StatusDto { Status = true };

            ThrowIfError(execOutput.ExecutionStatus, execOutput.ExecutionOutput);

            return statusDto;

        }

        public MailDomainDetailsDto GetMailDomainBackendDetails(int serverId, string mailDomainName, string mailServerType)
        {
            CResourceResource containerResourceResource;

            var criteria = new
            {
				server_id = serverId,
                domain_name = mailDomainName,
                mail_server_model = mailServerType
            };

            // This command has no "cd" prefix. The agent path from configuration is placed
            // directly in front of "./hc3-mail-server", unquoted, so that path must end with a
            // separator for the result to resolve.
            var strCommand = string.Format(@"{0}./hc3-mail-server admin-get-mail-domain-details {1}", 
				WebConfigurationKeys.HcProMailServerAgentPath, QuoteShellArgument(JsonHelper.ToJson(criteria)));
            var serverBll = GetBll<DAL.Finity.ServerEntityFinityModelContainer>();
            var serverDto = serverBll.GetByIDAs<ServerDto>(serverId);

            var runAs = new HcRunAsJobRunnerCredentialsDto
            {
                Username = serverDto.JobRunnerUserName,
                Password = serverDto.JobRunnerPassword
            };
            var serverRoleDetailsForMail = new ServerRoleDto
            {
                JobRunnerCommand = strCommand,
                ServerId = serverId,
                RunAs = runAs
            };

            var execOutput = ExecuteCommand("mail", serverDto, serverRoleDetailsForMail, strCommand);

            var apiCacheJson = GetCommandResultFromCache(execOutput.ApiCacheId);
            var returnDto = apiCacheJson.ToObject<MailDomainDetailsDto>();

            return returnDto;
        }

        public MailDomainDto ImportMailDomain(ImportMailDomainDto input, string serverGuid, int serverResourceCount,
            int serverCapacity, ServerRoleDto serverRoleDetailsForMail)
        {
            var mailDomainDetailsDto = input.MailDomainDetails;

            // To check mail domain limit
            if (
                serverCapacity >=
                License.GetMailServerInfo(new DtoValueBase<string> { Value = serverRoleDetailsForMail.ServerRoleType })
                    .GetCustomFieldValue<int>(CustomFieldKeys.ResourceValues.MaxMailDomainsPerInstance))
            {
                return new MailDomainDto
                {
                    MailDomainName = "",
                    CacheId = "",
                    AutomationParameterId = input.AutomationParameterId,
                    ExecutionOutput = "Server-Limit-Hit-For-MailServerType",
                    ExecutionStatus = ""
                };
            }

            // No command string or server is passed. The import is carried entirely by the
            // endpoint parameters, and the result is not returned, only an empty DTO.
            ExecuteCommand("mail", null, serverRoleDetailsForMail, null, endPointParameters:new
			{
                domain_name = input.MailDomainName,
                identifier_type = input.isMailPackage ? "ImportMailPackageMailDomain" : "ImportMailDomain",
                mail_domain_details = new
                {
                    mailDomainDetailsDto.DomainId,
                    mailDomainDetailsDto.DomainName,
                    mailDomainDetailsDto.DomainPostmasterAddress,
                    mailDomainDetailsDto.DomainIP,
                    mailDomainDetailsDto.DomainNotes,
                    mailDomainDetailsDto.DomainPostmasterPassword
                }
            });
          
            Hc3WorkflowLogger.LogTrace("Returning to caller...");
            return new MailDomainDto { };
        }

        public SystemMailDomainListDto ListSystemMailDomains(int serverId, string mailServerType, ServerRoleDto serverRoleDetailsForMail)
        {
            var pc = getProvisioningCredentials(serverId);

            const DataConnectionEnums dataConnectionEnums =
                DataConnectionEnums.Legacy | DataConnectionEnums.Provisioning | DataConnectionEnums.Report;

            using (var uow = new UnitOfWorkScope(dataConnectionEnums))
            {
                var svr = uow.Report.CServerEntities.Where(m => m.ServerId == serverId).FirstOrDefault();


                // The server must exist in the Report store. The Legacy lookup below is assumed to
                // find the same id.
                if (svr == null) throw new ArgumentException("Server Id Not Found!");

                var ser = uow.Legacy.CServerEntities.Where(m => m.ServerId == serverId).FirstOrDefault();

                var returnObj = new
                {
                    provider_name = ser.Name + "-" + svr.ServerCode,
                    mail_server_model = mailServerType
                };

              
                var execOutput = ExecuteCommand("mail", new ServerDto
                {
                    ServerId = ser.ServerId, 
                    ProvisioningCode = pc.Item2
                }, serverRoleDetailsForMail, 
                    null, endPointParameters: new
                    {
                        get_from_cache = false,
                        return_object = JsonHelper.ToJson(returnObj),
                        warm_restart_of_sendBridgeAgent = false
                    });

                var apiCacheJson = String.Empty;

                if (mailServerType == "HMailServer")
                {
                    var timeout = TimeSpan.FromMinutes(10);

                    var criteria = new
                    {
						server_id = serverId,
                        domain_name = "",
                        mail_server_model = mailServerType
                    };

					var strCommand = string.Format(@"cd {0} && ./hc3-mail-server admin-get-mail-domains {1}", 
						QuoteShellArgument(WebConfigurationKeys.HcProMailServerAgentPath), QuoteShellArgument(JsonHelper.ToJson(criteria)));

                    string apiCacheId = null;

                    try
                    {
                        var execOutput1 = ExecuteCommand("mail", ser, serverRoleDetailsForMail, strCommand);

                        apiCacheId = execOutput1.ApiCacheId;
                        apiCacheJson = apiCacheId;
                        execOutput1.UserCommandFormatted = strCommand;
                    }
                    catch (Exception ex)
                    {
                        Hc3WorkflowLogger.LogException(ex);
                    }
                }

                // The cache id from the first command always replaces the HMailServer result id
                // set above, so that branch's output is not what gets parsed.
                apiCacheJson = execOutput.ApiCacheId;


                var cacheOutputObj = GetCommandResultFromCache(apiCacheJson);


                var retDto = new SystemMailDomainListDto
                {
                    SystemMailDomain = cacheOutputObj == null ? null : cacheOutputObj.ToObject<SystemMailDomainDto[]>(),
                    CacheId = execOutput.ApiCacheId,
                    ExecutionStatus = execOutput.ExecutionStatus,
                    ExecutionOutput = execOutput.ExecutionOutput,
                    ProvisionCode = execOutput.ProvisioningCode,
                    ProvisionApiUrl = execOutput.ProvisionApiUrl,
                };
                // A null cache result yields a null domain list rather than an empty one.
                if (cacheOutputObj == null)
                {
                    retDto.SystemMailDomain = null;
                }
                else
                {
                    IEnumerable<CResourceResource> container;


                    using (var scope = new UnitOfWorkScope(Data.HC.Operational))
                    {
                        var all = scope.CResourceResources
                            .Where(i => i.CResource.ResourceType.Name == "MailDom" &&
                                        i.CResourceResource1.ResourceType.Name == "Server").ToList();

                        container = all
                            .Where(i => i.CResourceResource1.ResourceKeyId == int.Parse(serverId.ToString()))
                            .ToArray();
                    }

                    // For each recorded domain resource on this server, the live list must contain
                    // it, or contain an entry with an empty or null name. Otherwise the list is
                    // nulled so the caller sees it as out of date.
                    foreach (var crr in container)
                    {
                        var numberCompare = (
                                                from x in retDto.SystemMailDomain
                                                where x.DomainName == crr.CResource.Name | x.DomainName == "" |
                                                      x.DomainName == null
                                                select x)
                                            .ToArray().Count();

                        if (numberCompare == 0)
                            //if user update the from the Smartermail UI while the resource view is open
                        {
                            retDto.SystemMailDomain = null;
                            break;
                        }
                    }
                }

                ExecuteIfServerIsInSessionOrThrow(new CResource(), (int)CResourceTypes.MailDomain, GetContextTenant(), Request);

                return retDto;
            }
        }

        public StatusDto IsMailDomainNameAvailable(string mailDomainName)
        {
            // Perform the lookup on the base resource and find the domain
            var response = new StatusDto {Status = true};

            var domain =
                ListAll().MailDomainList.FirstOrDefault(
                    i => i.Name == mailDomainName || i.Name.StartsWith(mailDomainName + "."));
            if (domain != null)
            {
                // Mail domain cannot be created. So create an error response
                response.Status = false;
                response.ErrorMessage = "Domain is not available";
                return response;
            }

            return response;
        }

        public MailDomainDto TransferMailDomain(int newOwnerId, MailDomainDto mailDomainDto)
        {
            var returnMailDomainDto = new MailDomainDto();


            return returnMailDomainDto;
        }

        public MailBoxesDto ListAllMailBoxes(MailBoxSearchDto searchDto)
        {
            var retDto = new MailBoxesDto();

            var mailDomainDetailsDto = GetMailDomainDetails(searchDto.MailDomainResourceId);
            retDto.CacheId = mailDomainDetailsDto.CacheId;
            retDto.ExecutionStatus = mailDomainDetailsDto.ExecutionStatus;
            retDto.ExecutionOutput = mailDomainDetailsDto.ExecutionOutput;
            retDto.JobLogId = mailDomainDetailsDto.JobLogId;
            retDto.ProvisionApiUrl = mailDomainDetailsDto.ProvisionApiUrl;
            retDto.ProvisionCode = mailDomainDetailsDto.ProvisionCode;
            // Throws if the domain is not found, because GetMailDomainDetails returns null in that
            // case.
            foreach (var d in mailDomainDetailsDto.PostOfficeBoxesList)
            {
                var newMailbox = new MailBoxDto
                {
                    MailboxName = d.EmailAddress,
                    PostOfficeAddress =  d.PostOfficeAddress,
                    Domain = d.MailDomainName
                };
                retDto.MailBoxesList.Add(newMailbox);
            }


            return retDto;
        }

        public MailBoxDto AddMailBox(string mailServerType, MailBoxDto input, MailDomainDto mailDomainDetails,
            ServerRoleDto serverRoleDetailsForMail)
        {
            input.Name = input.MailboxName;

            var providerName = mailDomainDetails.ProvisionCode + "-" + mailDomainDetails.CacheId;

            var isPersonalMailbox = input.IsPersonalMailbox;

            var providerMailBoxDetails = new
            {
                Name = input.Name,
                AutomationParameterId = input.AutomationParameterId,
                Forward = input.IsMailboxEmailForward,
                Receiving = isPersonalMailbox,
                Sending = isPersonalMailbox,
                Pop3Access = isPersonalMailbox,
                ImapAccess = isPersonalMailbox,
                ActiveSyncAccess = isPersonalMailbox,
                WebMailAccess = isPersonalMailbox,
                Enabled = true,
                Administrator = input.IsAdministratorAccount
            };

            ExecuteCommand("mail", null, serverRoleDetailsForMail, null, endPointParameters: new
			{
                domain_name = mailDomainDetails.MailDomainName,
                mailbox_details = new
                {
                    mailbox_details = providerMailBoxDetails,
                    identifier_to_create = "FromProvider",
                    mailbox_password = input.MailboxPassword,
                    is_email_alias = input.IsEmailAlias.GetValueOrDefault()
                },
                identifier_type = "AddMailbox"
            });


            return new MailBoxDto { MailboxId = 0 };
        }

        public MailBoxDto GetMailBoxDetails(int mailBoxId)
        {
          
            var mailboxListDto = ListAllMailBoxes(new MailBoxSearchDto
            {
                MailBoxResourceId = mailBoxId
            });

            // Index 0 throws when the search returns no mailboxes. This lookup never returns null.
            return mailboxListDto.MailBoxesList[0];
        }
        
        public MailBoxDto UpdateMailBox(string mailServerType, UpdateMailBoxDto input, ServerRoleDto serverRoleDetailsForMail)
        {
            var retDto = GetMailBoxDetails(input.MailboxResourceId);

            // A zero MailboxResourceId is treated as "not found".
            if (retDto == null || retDto.MailboxResourceId == 0)
                throw new ArgumentException("No Such Record Exists!");
            
                ExecuteCommand("mail", null, serverRoleDetailsForMail, null, endPointParameters: new
			{
                    mailbox_name = retDto.MailboxName,
                    mailbox_details = new
                    {
                        mailbox_details = new
                        {
                            Name = retDto.MailboxName,
                            Forward = input.IsMailboxEmailForward
                        },
                        identifier_to_make = "FromProvider"
                    },
                    identifier_type = "UpdateMailbox"
                });
           

            return new MailBoxDto { MailboxId = 0 };
        }

        public StatusDto DeleteMailBox(int apiUserId, int mailBoxId, int serverId, string mailBoxName, string mailDomainName, string mailServerType, ServerRoleDto serverRoleDetailsForMail)
        {
                    var input = new
                    {
						server_id = serverId,
                        domain_name = mailDomainName, 
                        username = mailBoxName,
                        identifier_type = "DeleteMailbox",
                        domain_name_of_postmaster_mailbox = "",
                        mail_server_model = mailServerType,
                        api_user_id = apiUserId
                    };

					var strCommand = string.Format(@"cd {0} && ./hc3-mail-server admin-delete-user {1}", 
						QuoteShellArgument(WebConfigurationKeys.HcProMailServerAgentPath), QuoteShellArgument(JsonHelper.ToJson(input)));
                    var serverBll = GetBll<DAL.Finity.ServerEntityFinityModelContainer>();
                    var runAs = new HcRunAsJobRunnerCredentialsDto
                    {
                        Username = serverBll.GetByID(serverId).JobRunnerUserName,
                        Password = serverBll.GetByID(serverId).JobRunnerPassword
                    };
                    var serverRoleDetails = new ServerRoleDto
                    {
                        JobRunnerCommand = strCommand,
                        JobRunnerUsername = runAs.Username,
                        JobRunnerPassword = runAs.Password,
                        ServerId = serverId
                    };

                    ExecuteCommand("mail", null, serverRoleDetails, strCommand, endPointParameters: new
                    {
                        domain_name = mailDomainName,
                        username = mailBoxName,
                        identifier_type = "DeleteMailbox",
                        domain_name_of_postmaster_mailbox = "",
                        mail_server_model = mailServerType,
                        api_user_id = apiUserId
                    });
            var statusDto = new StatusDto();
            statusDto.Status = true;
            statusDto.MailBoxId = mailBoxId;
            return statusDto;
        }

        public ServerMailBoxesListDto GetSystemMailboxesList(int serverId, string mailDomainName, string mailServerType, int serverRoleId)
        {
            var pc = getProvisioningCredentials(serverId);

            var svrObj = new ServerDto()
            {
                ProvisioningCode = pc.Item2,
                ServerId = serverId,
                ServerToken = pc.Item1
            };

            if (mailServerType == "SmarterMail")
            {
                var returnObj = new CommandLine()
                {
                    command = WorkflowConstants.MailBoxListCommand,
                    command_type = "runMailServer",
                    command_parameters = new
                    {
                        get_from_cache = false, domainName = mailDomainName, return_object = "get"
                    }
                };

                var execOutput = ExecuteCommand("mail", svrObj, new ServerRoleDto {Roles = null, ServerRoleId = serverRoleId}, JsonHelper.ToJson(returnObj));

                var timeout = new TimeSpan(0, 10, 0);
                var appServer = GetOperationOutput(execOutput.ApiCacheId, timeout);

                var cacheOutputObj = new
                {
                    ret_val = new
                    {
                        MailBoxesList = appServer[0].CommandOutput
                    }
                };

                var retDto = new ServerMailBoxesListDto()
                {
                    ExecutionStatus = execOutput.ExecutionStatus,
                    ExecutionOutput = execOutput.ExecutionOutput,
                    ProvisionCode = execOutput.ProvisioningCode,
                    ProvisionApiUrl = execOutput.ProvisionApiUrl,
                    CacheId = execOutput.ApiCacheId,
                    MailBoxesDetails = cacheOutputObj == null ? "" : cacheOutputObj.ret_val.MailBoxesList
                };

                if (cacheOutputObj == null) retDto.MailBoxesDetails = "";

                var val = ListAll();

                ExecuteIfServerIsInSessionOrThrow(new CResource(), (int)CResourceTypes.MailDomain, GetContextTenant(), Request);


                return retDto;
            }

            if (mailServerType == WorkflowConstants.MailServerModelMDaemon)
            {
                var returnObj = new CommandLine()
                {
                    command = WorkflowConstants.MailBoxListCommand,
                    command_type = "runMailServer",
                    command_parameters = new
                    {
                        get_from_cache = false,
                        domainName = mailDomainName,
                        return_object = "get",
                        mail_server_model = mailServerType,
                        warm_restart_of_sendBridgeAgent = false
                    }
                };

                var execOutput = ExecuteCommand("mail", svrObj, new ServerRoleDto {ServerRoleId = serverRoleId}, JsonHelper.ToJson(returnObj));

                var timeout = new TimeSpan(0, 10, 0);
                var appServer = GetOperationOutput(execOutput.ApiCacheId, timeout);

                var cacheOutputObj = new
                {
                    ret_val = new
                    {
                        MailBoxesList = appServer[0].CommandOutput
                    }
                };


                var retDto = new ServerMailBoxesListDto()
                {
                    ExecutionStatus = execOutput.ExecutionStatus,
                    ExecutionOutput = execOutput.ExecutionOutput,
                    ProvisionCode = execOutput.ProvisioningCode,
                    ProvisionApiUrl = execOutput.ProvisionApiUrl,
                    CacheId = execOutput.ApiCacheId,
                    MailBoxesDetails = cacheOutputObj == null ? "" : cacheOutputObj.ret_val.MailBoxesList
                };

                if (cacheOutputObj == null) retDto.MailBoxesDetails = "";

                var val = ListAll();

                ExecuteIfServerIsInSessionOrThrow(new CResource(), (int)CResourceTypes.MailDomain, GetContextTenant(), Request);


                return retDto;
            }

            if (mailServerType == WorkflowConstants.MailServerModelHmailServer)
            {
                var guid0 = Guid.NewGuid().ToString();

                var returnObj = new CommandLine()
                {
                    command = WorkflowConstants.MailBoxListCommand,
                    command_type = "runMailServer",
                    command_parameters = new
                    {
                        get_from_cache = false,
                        domainName = mailDomainName,
                        return_object = "get",
                        unique_id = guid0,
                        mail_server_model = mailServerType,
                        warm_restart_of_sendBridgeAgent = false
                    }
                };

                var execOutput = ExecuteCommand("mail", svrObj, new ServerRoleDto {ServerRoleId = serverRoleId}, JsonHelper.ToJson(returnObj));

                var timeout = new TimeSpan(0, 10, 0);
                var appServer = WaitForCommandResult(guid0, timeout);

                var cacheOutputObj = new
                {
                    ret_val = appServer.ToObject<MailBoxesForServer>()
                };


                var retDto = new ServerMailBoxesListDto()
                {
                    ExecutionStatus = execOutput.ExecutionStatus,
                    ExecutionOutput = execOutput.ExecutionOutput,
                    ProvisionCode = execOutput.ProvisioningCode,
                    ProvisionApiUrl = execOutput.ProvisionApiUrl,
                    CacheId = execOutput.ApiCacheId,
                    MailBoxesDetails = cacheOutputObj == null ? null : cacheOutputObj.ret_val.webmail_accounts
                };

                if (cacheOutputObj == null) retDto.MailBoxesDetails = null;

                ExecuteIfServerIsInSessionOrThrow(new CResource(), (int)CResourceTypes.MailDomain, GetContextTenant(), Request);


                return retDto;
            }

            var retDto1 = new ServerMailBoxesListDto()
            {
                ExecutionStatus = "Failed",
                ExecutionOutput = "Mail Server Not Found",
                ProvisionCode = serverId.ToString(),
                ProvisionApiUrl = "",
                CacheId = "",
                MailBoxesDetails = null
            };
            return retDto1;
        }

        public StatusDto DeleteMailBoxOnlyFromDatabase(int apiUserId, int mailBoxId)
        {
            var statusDto = new StatusDto();

            return statusDto;
            
        }

        public SystemMailBoxDto GetSystemMailBoxDetails(int serverId, string mailDomainName, string mailboxName, string mailServerType, ServerRoleDto serverRoleDetailsForMail)
        {
            CResourceResource containerResourceResource;

            var criteria = new
            {
				server_id = serverId,
                domain_name = mailDomainName,
                username = mailboxName,
                mail_server_model = mailServerType
            };

            if (mailServerType == "HMailServer")
            {
                // This runs "./hc3-mail-server" relative to whatever directory the command
                // executes in, because no "cd" to an agent path is added.
                var strCommand = @"./hc3-mail-server admin-get-mailbox " + QuoteShellArgument(JsonHelper.ToJson(criteria));

                var serverBll = GetBll<DAL.Finity.ServerEntityFinityModelContainer>();
                var serverDto = serverBll.GetByIDAs<ServerDto>(serverId);

                var execOutput = ExecuteCommand("mail", serverDto, serverRoleDetailsForMail, strCommand);

                var apiCacheJson = GetCommandResultFromCache(execOutput.ApiCacheId);
                var returnDto = apiCacheJson.ToObject<SystemMailBoxDto>();

                return returnDto;
            }


            if (mailServerType == "SmarterMail")
            {
                var strCommand = @"./hc3-mail-server admin-get-mailbox " + QuoteShellArgument(JsonHelper.ToJson(criteria));

                var serverBll = GetBll<DAL.Finity.ServerEntityFinityModelContainer>();
                var serverDto = serverBll.GetByIDAs<ServerDto>(serverId);

                var execOutput = ExecuteCommand("mail", serverDto, serverRoleDetailsForMail, strCommand);

                var apiCacheJson = GetCommandResultFromCache(execOutput.ApiCacheId);
                var returnDto = apiCacheJson.ToObject<SystemMailBoxDto>();

                return returnDto;
            }


            if (mailServerType == "MDaemon")
            {
                var strCommand = @"./hc3-mail-server admin-get-mailbox " + QuoteShellArgument(JsonHelper.ToJson(criteria));

                var serverBll = GetBll<DAL.Finity.ServerEntityFinityModelContainer>();
                var serverDto = serverBll.GetByIDAs<ServerDto>(serverId);

                var execOutput = ExecuteCommand("mail", serverDto, serverRoleDetailsForMail, strCommand);

                var apiCacheJson = GetCommandResultFromCache(execOutput.ApiCacheId);
                var returnDto = apiCacheJson.ToObject<SystemMailBoxDto>();

                return returnDto;
            }

            throw new ArgumentException("Instance of " + mailServerType + " Not Found");
        }

        public StatusDto IsMailBoxNameAvailable(int mailDomainId, string mailBoxName)
        {
            var statusDto = new StatusDto();

            // Anything from the first "*" onward is dropped before comparing. For example,
            // "info*old" is checked as "info".
            var asteriskIndex = mailBoxName.IndexOf("*", StringComparison.Ordinal);
            if (asteriskIndex >= 0)
            {
                mailBoxName = mailBoxName.Substring(0, asteriskIndex);
            }

            using (var uow = new UnitOfWorkScopeLegacy())
            {
                var mailboxResourceIds = (from m in uow.dc.CResourceResources
                    where m.ResourceId == mailDomainId
                    select m.ResourceKeyId).ToList();
                var mailDomainResource = uow.dc.CResources.Where(m => m.ResourceId == mailDomainId).ToList();
                // Each lookup uses index 0, so a missing domain, server resource or server row
                // throws IndexOutOfRange. That exception is outside the try block below.
                var mailServerResource = uow.dc.CResources.Where(i =>
                    i.ResourceKeyId == mailDomainResource[0].ResourceKeyId &&
                    i.ResourceTypeId == CResourceTypeIds.MailSvr).ToList();


                var mailServerIdInStore = mailServerResource[0].ResourceKeyId;

                var mailServerStore = uow.dc.CServerEntities.Where(m => m.ServerId == mailServerIdInStore).ToList();
                var mailServerObject = mailServerStore[0];
                var downloadOperationId = api.DownloadOperationId(new DtoValueBase<string>()
                {
                    Value = mailServerObject.ProvisioningCode
                }).Result;


                var comOutpuObj = api.GetOperationOutput(new DtoValueBase<string>()
                {
                    Value = downloadOperationId
                }).Result;
                try
                {
                    // Parse the data stream
                    var dataStream =
                        JObject.Parse(comOutpuObj.ProvisioningBucketOperation1.CommandOutput).ToObject<object>();
                    for (var i = 0; i < mailboxResourceIds.Count; i++)
                    {
                        var resourceId = mailboxResourceIds[i];
                        var resource = uow.dc.CResources.Where(m => m.ResourceId == resourceId).ToList();
                        var name = resource[0].Name;

                        // Comparison is exact and case-sensitive against names of resources linked
                        // to the domain.
                        if (name == mailBoxName)
                        {
                            // Mailbox Name conflict found
                            statusDto = new StatusDto
                            {
                                Status = false,
                                ErrorMessage = "Requested mailbox name is not available"
                            };
                            return statusDto;
                        }
                    }

                    // Exception is thrown before this point in the error case
                    statusDto = new StatusDto
                    {
                        Status = true,
                        Message = "Requested mailbox name is Avaliable"
                    };
                }
                catch //Parsing exception
                {
                    statusDto = new StatusDto
                    {
                        Status = false,
                        ErrorMessage = "Check Parameters or Mail Server Status"
                    };
                }


                return statusDto;
            }
        }

        public StatusDto AddMailboxEmailAddress(string mailServerType, MailBoxDto input, ServerRoleDto serverRoleDetailsForMail)
        {
            input.Name = input.MailboxName;

            var mailDomainDetails = GetMailDomainDetails(input.MailDomainResourceId);
            var providerName = mailDomainDetails.ProvisionCode + "-" + mailDomainDetails.CacheId;

            ExecuteCommand("mail", null, serverRoleDetailsForMail, null, endPointParameters:new
			{
					domain_name = mailDomainDetails.MailDomainName,
                    mailbox_details = new
                    {
                        mailbox_details = new
                        {
                            Name = input.MailboxName
                        },
                        alias_email_address = input.EmailAddressToForward
                    },
                    identifier_type = "AddMailboxEmailAddress"
                });
        

            var statusDto = new StatusDto();

            return statusDto;
        }

        public StatusDto DeleteMailboxEmailAddress(string mailServerType, MailBoxDto input,
            ServerRoleDto serverRoleDetailsForMail)
        {
            input.Name = input.MailboxName;

            var mailDomainDetails = GetMailDomainDetails(input.MailDomainResourceId);
            var providerName = mailDomainDetails.ProvisionCode + "-" + mailDomainDetails.CacheId;

            ExecuteCommand("mail", null, serverRoleDetailsForMail, null, endPointParameters:new
			{
                    domain_name = mailDomainDetails.MailDomainName,
                    mailbox_details = new
                    {
                        mailbox_details = new
                        {
                            Name = input.MailboxName
                        },
                        alias_email_address = input.EmailAddressToForward
                    },
                    identifier_type = "DeleteMailboxEmailAddress"
                });

           

            var statusDto = new StatusDto();

            return statusDto;
        }

        public MailboxAliasesDto ListMailboxEmailAddress(string mailServerType, MailBoxDto input, ServerRoleDto serverRoleDetailsForMail )
        {
            input.Name = input.MailboxName;

            var mailDomainDetails = GetMailDomainDetails(input.MailDomainResourceId);

            var criteria = new
            {
                domain_name = mailDomainDetails.MailDomainName,
                mailbox_identifiers = new
                {
                    Name = input.MailboxName
                },
                identifier_type = "GetMailBoxMembers"
            };

			var strCommand = string.Format(@"cd {0} && ./hc3-mail-server admin-list-mailbox-email-aliases {1}", 
				QuoteShellArgument(mailDomainDetails.MailServerAgentPath), QuoteShellArgument(JsonHelper.ToJson(criteria)));
            var serverBll = GetBll<DAL.Finity.ServerEntityFinityModelContainer>();
            // The domain's ProvisionCode is parsed as a numeric server id. A non-numeric code
            // throws FormatException.
            var server = serverBll.GetByID(int.Parse(mailDomainDetails.ProvisionCode));
            var execOutput = ExecuteCommand("mail", server,  serverRoleDetailsForMail, strCommand);

            var apiCacheJson = GetCommandResultFromCache(execOutput.ApiCacheId);
            var returnDto = apiCacheJson.ToObject<MailboxAliasesDto>();
            return returnDto;
        }

        public DistributionListsDto ListAllDistributionList(int serverId, string mailDomainName, string mailServerType, ServerRoleDto serverRoleDetailsForMail, bool rbx = false)
        {
            var pc = getProvisioningCredentials(serverId);

            var svrObj = new ServerDto()
            {
                ProvisioningCode = pc.Item2,
                ServerId = serverId,
                ServerToken = pc.Item1
            };

            var mailServerSpecificData = new Dictionary<string, string>();

            if (mailServerType != WorkflowConstants.MailServerModelHmailServer)
            {
                var returnObj = new CommandLine
                {
                    command = WorkflowConstants.DistributionListGetCommand,
                    command_type = "runMailServer",
                    command_parameters = new
                    {
                        get_from_cache = false,
                        domainName = mailDomainName,
                        mail_server_model = mailServerType,
                        warm_restart_of_sendBridgeAgent = false,
                    }
                };

                var execOutput = ExecuteCommand("mail", svrObj, serverRoleDetailsForMail, JsonHelper.ToJson(returnObj));

                var appServer = GetCommandResultFromCache(execOutput.ApiCacheId);

                string innerJson = null;
                if (appServer != null )
                {
                    // An absent ret_val becomes "{}". In that case the First() below finds no
                    // property and throws.
                    innerJson = appServer.ret_val == null ? "{}" : WorkflowEncryption.DecryptTransaction(appServer.ret_val.ToString());
                }

                var cacheOutputObj = new
                {
                    ret_val =
                        JObject.Parse(innerJson).Properties().Select(
                            p =>
                                p.Name != "MailDistroDetails"
                                    ? null
                                    : p.Value.Select(o => o).ToDictionaryTransfer().Select(
                                        dictionary =>
                                            dictionary.mailDistroMembers == null
                                                ? dictionary
                                                : new
                                                {
                                                    dictionary.DistributionListName,
                                                    dictionary.DistributionListPosition,
                                                    dictionary.DistributionListType,
                                                    dictionary.DistributionListSqlFilter,
                                                    mailDistroMembers =
                                                        dictionary.mailDistroMembers == null
                                                            ? null
                                                            : dictionary.mailDistroMembers.DistributionListMembers
                                                }).ToArray()
                                    ).First()
                };

                string pl;
                // In rbx mode, a payload is built and the method returns null without returning
                // the lists.
                if (rbx)
                {
                    pl = JsonHelper.ToJson(new
                    {
                        payload = new
                        {
                            identifier_type = "AddDistributionList",
                            mail_domain_name = mailDomainName,
                            server_token = ServerDto.ServerToken,
                            server_id = serverId,
                            endpoint_parameters = new
                            {
                                mail_domain_name = mailDomainName,
                                distribution_list_name = returnObj,
                                identifier_type = "FromProvider",
                            },
                            endpoint = "admin-add-mail-distribution-list"
                        }
                    });
                    return null;
                }

                var retDto = new DistributionListsDto
                {
                    ExecutionStatus = execOutput.ExecutionStatus,
                    ExecutionOutput = execOutput.ExecutionOutput,
                    ProvisionCode = execOutput.ProvisioningCode,
                    ProvisionApiUrl = execOutput.ProvisionApiUrl,
                    CacheId = execOutput.ApiCacheId,
                    DistributionLists = cacheOutputObj.ret_val
                };

                if (cacheOutputObj == null) retDto.DistributionLists = null;

                ExecuteIfServerIsInSessionOrThrow(new CResource(), (int)CResourceTypes.MailDomain, GetContextTenant(), Request);


                return retDto;
            }



            var guid0 = Guid.NewGuid().ToString();
            var criteria0 = new
            {
				server_id =serverId,
                unique_id = guid0,
                get_from_cache = false
            };

			var strCommand0 = string.Format(@"cd {0} && ./hc3-mail-server admin-get-mail-distribution-lists {1}",
				QuoteShellArgument(ServerDto.MailServerAgentPath), QuoteShellArgument(JsonHelper.ToJson(criteria0)));
            var serverBll0 = GetBll<DAL.Finity.ServerEntityFinityModelContainer>();
            var server0 = serverBll0.GetByID(serverId);
            var execOutput0 = ExecuteCommand("mail", server0, serverRoleDetailsForMail, strCommand0);

            var cacheOutputObj0 = execOutput0.ApiCacheId;
            var cacheOutputObj1 = GetCommandResultFromCache(cacheOutputObj0);
            // The cached result's "message" must be a JSON array, or the cast throws.
            JArray fmint = (JArray)cacheOutputObj1.message;

            var result = new DistributionListsDto()
            {
                ExecutionStatus = execOutput0.ExecutionStatus,
                ExecutionOutput = execOutput0.ExecutionOutput,
                ProvisionCode = execOutput0.ProvisioningCode,
                ProvisionApiUrl = execOutput0.ProvisionApiUrl,
                CacheId = execOutput0.ApiCacheId,
                DistributionLists = fmint
            };

            return result;
        }

        public DistributionListDto AddDistributionList(int serverId, string providerName, string mailServerType, DistributionListDto input, ServerRoleDto serverRoleDetailsForMail, bool quotaCheck = true)
        {
            var criteria0 = "";

            if (mailServerType == WorkflowConstants.MailServerModelHmailServer)
            {
                criteria0 =
                    JsonHelper.ToJson(new
                        {
							server_id = serverId,
                            domain_name = input.MailDomainResourceId,
                            distribution_list_name = input.DistributionListName,
                            identifier_type = "AddDistributionList",
                            additional_members = input.AdditionalMembers
                        });
			}
            else {
                criteria0 =
                    JsonHelper.ToJson(new
                        {
							server_id = serverId,
                            domain_name = input.MailDomainResourceId,
                            identifier_type = "FromProvider",
                            distribution_list_name = input.DistributionListName,
                            mail_server_model = mailServerType,
                            warm_restart_of_sendBridgeAgent = false,
                            quota_check = quotaCheck
                        });
			}

			var strCommand0 = string.Format(@"cd {0} && ./hc3-mail-server admin-add-mail-distribution-list {1}", 
				QuoteShellArgument(input.MailServerAgentPath), QuoteShellArgument(criteria0));

            var serverBll0 = GetBll<DAL.Finity.ServerEntityFinityModelContainer>();
            var execOutput0 = ExecuteCommand("mail", serverBll0.GetByID(serverId), serverRoleDetailsForMail, strCommand0);

            var result = new DistributionListDto()
            {
                ExecutionStatus = execOutput0.ExecutionStatus,
                ExecutionOutput = execOutput0.ExecutionOutput,
                ProvisionCode = execOutput0.ProvisioningCode,
                ProvisionApiUrl = execOutput0.ProvisionApiUrl,
                CacheId = execOutput0.ApiCacheId
            };

            return result;
        }
        public StatusDto DeleteDistributionList(int serverId, string mailDomainName, string listName, string mailServerType, ServerRoleDto serverRoleDetailsForMail)
        {
            var criteria0 = "";

            if (mailServerType == WorkflowConstants.MailServerModelHmailServer)
            {
                criteria0 =
                    JsonHelper.ToJson(new
                    {
						server_id = serverId,
                        DomainName = mailDomainName,
                        identifier_type = "DeleteDistributionList",
                        DistributionListName = listName
                    });
			}
            else {
                criteria0 =
                    JsonHelper.ToJson(new
                    {
						server_id = serverId,
                        DomainName = mailDomainName,
                        identifier_type = "FromProvider",
                        DistributionListName = listName,
                        mail_server_model = mailServerType,
                        warm_restart_of_sendBridgeAgent = false
                    });
            }

			var strCommand0 = string.Format(@"cd {0} && ./hc3-mail-server admin-delete-mail-distribution-list {1}", 
				QuoteShellArgument(ServerDto.MailServerAgentPath), QuoteShellArgument(criteria0));

            var serverBll0 = GetBll<DAL.Finity.ServerEntityFinityModelContainer>();
            var execOutput0 = ExecuteCommand("mail", serverBll0.GetByID(serverId), serverRoleDetailsForMail, strCommand0);

            var resultStatus = new StatusDto()
            {
                Status = true
            };
            return resultStatus;
        }

        public DistributionListMembersDto GetDistributionListDetails(int serverId, string mailDomainName, string listName, string mailServerType, ServerRoleDto serverRoleDetailsForMail)
        {
            var pc = getProvisioningCredentials(serverId);

            var svrObj = new ServerDto()
            {
                ProvisioningCode = pc.Item2,
                ServerId = serverId,
                ServerToken = pc.Item1
            };

            if (mailServerType != WorkflowConstants.MailServerModelHmailServer) {
                var returnObj = new CommandLine()
                {
                    command = WorkflowConstants.DistributionListGetCommand,
                    command_type = "runMailServer",
                    command_parameters = new
                    {
                        server_id = serverId.ToString(),
                        get_from_cache = false,
                        domainName = mailDomainName,
                        mail_server_model = mailServerType,
                        warm_restart_of_sendBridgeAgent = false,
                    }
                };

                var execOutput = ExecuteCommand("mail", svrObj, serverRoleDetailsForMail, JsonHelper.ToJson(returnObj));

                var appServer = GetOperationOutput(execOutput.ApiCacheId);

                var cacheOutputObj = appServer.FirstOrDefault();

                // convert CommandOutput string to JSON object that already do the transfer for us..    

                return new DistributionListMembersDto
                {
                    ExecutionStatus = execOutput.ExecutionStatus,
                    ExecutionOutput = execOutput.ExecutionOutput,
                    ProvisionCode = execOutput.ProvisioningCode,
                    ProvisionApiUrl = execOutput.ProvisionApiUrl,
                    CacheId = execOutput.ApiCacheId,
                    DistributionListMembers =
                        cacheOutputObj == null ? null : cacheOutputObj.CommandOutput.ToDictionaryTransfer() as object[]
                };
            }

            var guid0 = Guid.NewGuid().ToString();
            var criteria0 = new
            {
                server_id = serverId,
                unique_id = guid0,
                DistributionListName = listName,
            };

			var strCommand0 = string.Format(@"cd {0} && ./hc3-mail-server admin-get-mail-distribution-list-members {1}",
				QuoteShellArgument(ServerDto.MailServerAgentPath), QuoteShellArgument(JsonHelper.ToJson(criteria0)));
            var serverBll0 = GetBll<DAL.Finity.ServerEntityFinityModelContainer>();
            var server0 = serverBll0.GetByID(serverId);
            var execOutput0 = ExecuteCommand("mail", server0, serverRoleDetailsForMail, strCommand0);

            var cacheOutputObj0 = execOutput0.ApiCacheId;
            // The returned cache id is itself parsed as a JSON object holding the real apiCacheId.
            // That lookup is two steps deep.
            var idObj = cacheOutputObj0.ToObject<CommandIdJson>();
            
            var execOutput1 = execOutput0;
            var cacheOutputObj1 = GetOperationStatus(idObj.apiCacheId);
            
            string retDto0=null;
            if (cacheOutputObj1 != null)
            {
                JObject rss = JObject.Parse(cacheOutputObj1.cached_json);
                var cachedJson = cacheOutputObj1.cached_json;
                // The member list is found by following the "message" id from the status into a
                // second cache entry. A missing link at any step gives null members.
                var message = cachedJson != null ? (string)rss["message"] : null;

                if (message != null)
                {
                    var json = GetCommandResultFromCache(message);
                    retDto0 = json.message;
                }
            }
            
            Hc3WorkflowLogger.LogTrace(JsonHelper.ToJson(retDto0));

            return new DistributionListMembersDto
            {
                ExecutionStatus = execOutput1.ExecutionStatus,
                ExecutionOutput = execOutput1.ExecutionOutput,
                ProvisionCode = execOutput1.ProvisioningCode,
                ProvisionApiUrl = execOutput1.ProvisionApiUrl,
                CacheId = execOutput1.ApiCacheId,
                DistributionListMembers = retDto0 == null ? null : retDto0.ToDictionaryTransfer() as object[]
            };
        }

        public StatusDto UpdateDistributionList(int serverId, string mailServerType, DistributionListDto input, ServerRoleDto serverRoleDetailsForMail)
        {
            var mailDomainDetails = GetMailDomainDetails(input.MailDomainResourceId);

            var roleGrantedThroughServer = mailDomainDetails.MailServerAgentPath;
            var strCommand0 = "";

            if (mailServerType == WorkflowConstants.MailServerModelHmailServer) {
                var criteria0 =
                    JsonHelper.ToJson(new
                    {
						server_id = serverId,
                        identifier_type = "UpdateDistributionList",
                        domain_name = mailDomainDetails.MailDomainName,
                        distribution_list_name = input.DistributionListName,
                        additional_members = input.AdditionalMembers,
                        mail_server_model = mailServerType,
                        server_token = ServerDto.ServerToken 
                    });

				strCommand0 = string.Format(@"cd {0} && ./hc3-mail-server admin-update-mail-distribution-list {1}", 
					QuoteShellArgument(roleGrantedThroughServer), QuoteShellArgument(criteria0));
            }
            else
            {
                var criteria0 =
                    JsonHelper.ToJson(new
                    {
						server_id = serverId,
                        identifier_type = "FromProvider",
                        domain_name = mailDomainDetails.MailDomainName,
                        distribution_list_name = input.DistributionListName,
                        additional_members = input.AdditionalMembers,
                        mail_server_model = mailServerType,
                        server_token = ServerDto.ServerToken
                    });

				strCommand0 = string.Format(@"cd {0} && ./hc3-mail-server admin-update-mail-distribution-list {1}", 
					QuoteShellArgument(roleGrantedThroughServer), QuoteShellArgument(criteria0));
            }

            var execOutput = ExecuteCommand("mail", ServerDto, serverRoleDetailsForMail, strCommand0);

            var resultDto = new StatusDto() { Status = true };
            return resultDto;
        }

        public StatusDto SyncMailboxes()
        {
            var response = Endpoints.Get("mailbox-manager/sync-mailboxes");
            Hc3WorkflowLogger.LogTrace(response.RawContent);
            return new StatusDto {Status = true};
        }

        public StatusDto CreateMailDomainRbx(int serverId, string mailServerType, string mailDomainName, string adminDefaultAlias, string adminEmailAddress, string mailDomainIp, ServerRoleDto serverRoleDetailsForMail)
        {
            var smarterMailServerSettingsDto = GetMailServerInfo(new InputMailServerSettingsDto
            {
                ServerId = serverId
            });

            var serverInfo = ServerDto;

            var criteria =
                JsonHelper.ToJson(new
                {
                    server_id = serverId,
                    domain_name = mailDomainName,
                    administrator_default_alias = adminDefaultAlias,
                    administrator_email_address = adminEmailAddress,
                    mail_domain_ip_address = mailDomainIp,
                    mail_server_model = WorkflowConstants.MailServerModelSmarterMail,
                    mail_server_settings = smarterMailServerSettingsDto
                });

			var payload = string.Format(@"cd {0} && ./hc3-mail-server admin-create-mail-domain {1}", 
				QuoteShellArgument(serverInfo.MailServerAgentPath), QuoteShellArgument(criteria));

            // The encrypted key is sent alongside the command so the job run can be authorized.
            // The command is posted synchronously, and the response is not checked.
            var pAppServerKey =
                WorkflowEncryption.EncryptDto(WorkflowConstants.EncryptionKey);

            var postTo = new ApiData(new
            {
                JobRunnerCommand = payload,
                JobRunnerCommandKey = pAppServerKey,
                ExecutingResourceTypeId = 99,
                ServerId = serverId
            }).
                UserApiPostSync("jobRuns");

            return new StatusDto
            {
                Status = true
            };
        }

        public StatusDto CreateMailBoxRbx(int serverId, string mailServerType, string mailDomainName, string mailboxName, string mailboxPassword, bool adminAccount, ServerRoleDto serverRoleDetailsForMail)
        {
            var smarterMailServerSettingsDto = GetMailServerInfo(new InputMailServerSettingsDto
            {
                ServerId = serverId
            });

            var serverInfo = ServerDto;

            var criteria =
                JsonHelper.ToJson(new
                {
                    server_id = serverId,
                    domain_name = mailDomainName,
                    username = mailboxName,
                    password = mailboxPassword,
                    domain_name_of_postmaster_mailbox = adminAccount ? mailDomainName : "",
                    is_administrator_mailbox = adminAccount,
                    is_personal_mailbox = true,
                    mail_server_model = mailServerType,
					
                    IsAutomatedUser = true
                });

            var command = string.Format(@"cd {0} && ./hc3-mail-server admin-provision-mailbox {1}",
				QuoteShellArgument(ServerDto.MailServerAgentPath), QuoteShellArgument(criteria));

            var encryptKey = WorkflowEncryption.EncryptDto(WorkflowConstants.EncryptionKey);

            new ApiData(new
            {
                JobRunnerCommand = command,
                JobRunnerCommandKey = encryptKey,
                ExecutingResourceTypeId = 99,
                ServerId = serverId,
				ServerToken = serverInfo.ServerToken,
                jobRunRequestorId = "10121",
				server_role_id = 10121,
            }).UserApiPostSync("jobRuns");

            return new StatusDto
            {
                Status = true
            };
        }

        /// <summary>
        /// Wraps a value in single quotes so a POSIX shell passes it as one literal word. Each
        /// embedded quote becomes '\'' (close quote, escaped quote, reopen quote), so "it's" is
        /// emitted as 'it'\''s'. A null value becomes '' (an empty argument), so the argument count
        /// stays the same.
        /// </summary>
        private static string QuoteShellArgument(string value)
        {
            // Order matters here: quotes inside the value are escaped first, and only then is the
            // whole value wrapped in quotes.
            return "'" + (value ?? string.Empty).Replace("'", "'\\''") + "'";
        }
    }
}
