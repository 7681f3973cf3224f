/*
 * Serves the HTTP API for an organization's SIP domains: adding, searching, reading and deleting
 * them, with actual work left to the injected transaction services. Add checks the requested
 * servers against those the user may use, rejects a name the organization already has, and checks
 * that a name is present. If the organization id is positive and its transaction is active, add
 * then opens a transaction record and stores the domain under that record's id. Delete checks
 * ownership, organization state, entity permission and the licence's activity limit, then queues a
 * job keyed by the domain's stored transaction id. Nothing is cached between requests:
 * OrganizationId and ApiUserInformation are rebuilt from the current request on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Enums;
using BRARENEX.Workflow.Apis.Helpers;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Response.Skype;
using BRARENEX.Workflow.Apis.Models.ServerResourcesReport;
using BRARENEX.Workflow.Apis.Models.Skype;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Manages an organization's SIP domains: add, list, view and delete. Every action here runs
    /// behind ValidateRights. Add and delete only queue work. Most failures still come back as HTTP
    /// 200, with the real outcome in the body's Status.Code, so callers must read the body rather
    /// than the HTTP status; an add that stored no domain answers 400 with its message.
    /// </summary>
    [ValidateRights]
    [System.Web.Http.RoutePrefix("skype/sip-domains")]
    public class SkypeSipDomainController : BaseController
    {

        /// <summary>
        /// These services are the controller's only fields; they are set once in the constructor
        /// and shared by every action, while request data comes from the helper properties at the
        /// end.
        /// </summary>
        private readonly IUserPermissionsTransaction _userPermissionsTransaction;
        private readonly ISkypeSipDomainTransaction _skypeSipDomainTransaction;
        private readonly IOrganizationTransaction _organizationTransaction;
        private readonly IServersTransaction _serversTransaction;
        private readonly IServerResourcesReportTransaction _serverResourceTransaction;

        /// <summary>
        /// Each parameter is stored in the field of the same service type; the parameter order
        /// differs from the field order, so match by type when adding a dependency.
        /// </summary>
        public SkypeSipDomainController(ISkypeSipDomainTransaction skypeSipDomainTransaction, 
            IServerResourcesReportTransaction serverResourceTransaction,
            IServersTransaction serversTransaction,
            IUserPermissionsTransaction userPermTransaction, IOrganizationTransaction orgTransaction)
        {
            _userPermissionsTransaction = userPermTransaction;
            _skypeSipDomainTransaction = skypeSipDomainTransaction;
            _organizationTransaction = orgTransaction;
            _serversTransaction = serversTransaction;
            _serverResourceTransaction = serverResourceTransaction;
        }

        #region AddSipDomain

        /// <summary>
        /// Replies with HTTP 400 for a disallowed server, an existing name, or a domain that Add
        /// did not store; every other outcome is HTTP 200 with a SkypeSipDomainResponse body.
        /// </summary>
        [ValidateModel]
        [System.Web.Http.HttpPost]
        [Audit("SkypeSipDomain", "AddSkypeSipDomain", "", "input.SIPDomainName")]
        [System.Web.Http.Route("")]
        public HttpResponseMessage AddSkypeSipDomain(SkypeSipDomainDto input)
        {
            // UserDatacenter holds a JSON array of integer server ids; for example "[3,7]" becomes
            // the list 3, 7.
            var servers = JsonHelper.JsonDeserialize<List<int>>(input.UserDatacenter);
            // The set of server ids this organization and user may target, used to filter the
            // requested list.
            var allServers = _serversTransaction.GetAllowedServerIds(OrganizationId, ApiUserInformation);

            // The loop returns on the first requested id that is not allowed, so at most one bad
            // server is reported. With servers 3, 7 and allowed 3, the reply is 400 "Invalid
            // server7", with no space. When allServers is null the filter passes nothing and the
            // check is skipped.
            foreach (var server in servers.Where(server => allServers != null && !allServers.Contains(server)))
            {
                return Request.CreateResponse(HttpStatusCode.BadRequest, "Invalid server" + server);
            }

            // The name is looked up within this organization only; a non-null result means a
            // duplicate and skips straight to the 400 at the end.
            var sipDomainResponse = _skypeSipDomainTransaction.GetSipDomainByName(input.SIPDomainName, OrganizationId);

            if (sipDomainResponse == null)
            {
                long jobId;
                // Validation only rejects a blank or whitespace name, and it sets jobId to 1 on
                // both paths.
                if (!Validation(input, out jobId))
                {
                    return Request.CreateResponse(HttpStatusCode.OK, new SkypeSipDomainResponse
                        {
                            Status = new ResponseStatus
                            {
                                Code = HttpStatusCode.Accepted.ToString(),
                                UserMessage = string.Format("SipDomain Failed SipDomain Validation Please check log"),
                                DeveloperMessage = string.Empty
                            }
                        });
                }

                // transactionId stays null when OrganizationId is 0 or less, so the domain is then
                // stored with an empty transaction id, which delete later queues as Guid.Empty.
                Guid? transactionId = null;
                if (OrganizationId > 0)
                {
                   // Only an OK code lets the add continue; any other code ends it with a 200
                   // reply before anything is stored.
                   var result = _organizationTransaction.IsTransactionActive(OrganizationId);
                    if (result.Code == HttpStatusCode.OK)
                    {
                        var dcList = DataHelper.GetDcList();

                        // Creates the transaction record from the data center list, the requested
                        // servers and the domain name; a null Guid means no record was made.
                        transactionId = _organizationTransaction.CreateOrDeleteDuplicateRecords(dcList,servers, input.SIPDomainName, OrganizationId, 1,
                            ApiUserInformation.UserId, TransactionType.SkypeSipDomain, true);
                        
                        if (transactionId == null)
                        {
                            LoggerHelper.LogApi("Unable to create transaction id for Skype SipDomain on Organization, Please try again, Organization Id: " + OrganizationId);
                            return Request.CreateResponse(HttpStatusCode.OK, new SkypeSipDomainResponse
                            {
                                Status = new ResponseStatus
                                {
                                    Code = HttpStatusCode.Accepted.ToString(),
                                    UserMessage = "Unable to create transaction id Skype SipDomain on the Organization, Please try again, Organization Id: " + OrganizationId,
                                    DeveloperMessage = string.Empty
                                }
                            });
                        }

                    }
                    else
                    {
                        LoggerHelper.LogApi("There was some issue processing your request, Please try again: ");
                        return Request.CreateResponse(HttpStatusCode.OK, new SkypeSipDomainResponse
                        {
                            Status = new ResponseStatus
                            {
                                Code = HttpStatusCode.Accepted.ToString(),
                                UserMessage = "There was some issue processing your request, Please try again, Organization Id: " + OrganizationId,
                                DeveloperMessage = string.Empty
                            }
                        });
                    }
                }
                // The transaction id is passed on as its Guid string, or as an empty string when
                // none was created.
                var skypeSipDomainServer = _skypeSipDomainTransaction.Add(input, OrganizationId, transactionId != null ? transactionId.ToString() : string.Empty);
                // A domain refused (by the licence or the domain rules) is not added: its message answers a 400.
                if (skypeSipDomainServer.SIPDomainId == 0)
                {
                    return Request.CreateResponse(HttpStatusCode.BadRequest, skypeSipDomainServer.Message);
                }
                // jobId here is the value Validation set, so the queued message always reports job
                // id 1.
                var response = new SkypeSipDomainResponse
                {
                    Status = new ResponseStatus
                        {
                            Code = HttpStatusCode.Accepted.ToString(),
                            UserMessage = string.Format("Skype SipDomain Addition Has Been Queued. Job id: {0}", jobId),
                            DeveloperMessage = string.Empty
                        },
                    SkypeSipDomain = skypeSipDomainServer,
                };

                LoggerHelper.LogApi("Skype SipDomain Addition Has Been Queued. Job id: {0}", jobId);
                
                return Request.CreateResponse(HttpStatusCode.OK, response);
            }

            // Reached only when GetSipDomainByName found a domain with this name in the
            // organization.
            return Request.CreateResponse(HttpStatusCode.BadRequest, "SipDomain: " + input.SIPDomainName + " already exists");
        }

        #endregion AddSipDomain

        #region ListSipDomain

        /// <summary>
        /// Return a paginated result with list of SIP domains found
        /// </summary>
        [ValidateModel]
        [System.Web.Http.Route("")]
        [System.Web.Http.HttpGet]
        public HttpResponseMessage ListSipDomains([FromUri]SkypeSipDomainSearchDto searchDetails)
        {
           // Servers visible to this user in the organization; their external virtual roles supply
           // the data center ids that bound the search.
           var allServers = _serversTransaction.GetAllServersUnderApiUser(OrganizationId, ApiUserInformation);

            var allDataCenterIDs = _serversTransaction.GetAllExternalVirtualRoles(allServers);

            // A null result or any message in it aborts the search. The reply is HTTP 200 carrying
            // an AllUnmanagedServersResponse with Status.Code BadRequest and the messages joined
            // by ", ".
            if (allDataCenterIDs == null || allDataCenterIDs.Messages.Any())
            {
                return Request.CreateResponse(HttpStatusCode.OK, new AllUnmanagedServersResponse
                {
                    Status = new ResponseStatus
                    {
                        Code = HttpStatusCode.BadRequest.ToString(),
                        UserMessage = "Unable to get response for external virtual role from Orchestrator",
                        DeveloperMessage = allDataCenterIDs != null ? string.Join(", ", allDataCenterIDs.Messages) : string.Empty
                    }
                });
            }
            
            // The search's own result is returned unchanged, so paging and filtering come from
            // searchDetails and the data center ids.
            var sipDomainResponse = _skypeSipDomainTransaction.Search(searchDetails, OrganizationId, allDataCenterIDs.DataCenterIds); 

            return Request.CreateResponse(HttpStatusCode.OK, sipDomainResponse);
        }

        #endregion ListSipDomain

        #region GetSipDomainDetails

        /// <summary>
        /// Return the details of a SIP domain, given its ID
        /// </summary>
        [System.Web.Http.Route("{sipDomainId:int:min(1)}", Name = "GetSipDomainDetails")]
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetSipDomainDetails(int sipDomainId)
        {
            // Ownership is checked before the domain is read, so ids from another organization get
            // 400 without their data being loaded.
            var result = _skypeSipDomainTransaction.IsSipDomainBelongsToOrg(sipDomainId, OrganizationId);
            if (result == false)
            {
                return Request.CreateResponse(HttpStatusCode.BadRequest, "SipDomainID doesn't belong to the User Organization");
            }
            // A null result leads to the HTTP 200 plain-text reply at the end rather than a
            // SkypeSipDomainResponse.
            var skypeSipDomain = _skypeSipDomainTransaction.GetSipDomainById(sipDomainId);

            if (skypeSipDomain != null)
            {
                var serverRolesResponse = _skypeSipDomainTransaction.GetAllManagedDataCenter();
                // A role list containing the all-in-one marker is replaced by every key of the
                // managed data center map. For example, with keys A and B the roles become A, B,
                // and the marker itself is not kept unless it is a key.
                if (skypeSipDomain.Roles.Contains(CommonConstants._ALLINONE))
                {
                    skypeSipDomain.Roles = serverRolesResponse.Keys.ToList();
                }

                var response = new SkypeSipDomainResponse
                {
                    Status = new ResponseStatus
                    {
                        Code = HttpStatusCode.OK.ToString(),
                        UserMessage = "Skype SipDomain Query Successful",
                        DeveloperMessage = string.Empty
                    },
                    SkypeSipDomain = skypeSipDomain,
                };
                return Request.CreateResponse(HttpStatusCode.OK, response);
            }

            // Unlike the found case, this body is a bare string, so callers must handle two body
            // shapes from this route.
            return Request.CreateResponse(HttpStatusCode.OK, "No Data found for SipDomain: " + sipDomainId);
        }

        #endregion GetSipDomainDetails

        #region DeleteSipDomain

        /// <summary>
        /// Delete a SIP domain, given its ID
        /// </summary>
        [System.Web.Http.Route("{sipDomainId:int:min(1)}")]
        [System.Web.Http.HttpDelete]
        public HttpResponseMessage DeleteSipDomain(int sipDomainId)
        {

            // Same ownership check as the details route; it runs before any organization or
            // licence checks.
            var result = _skypeSipDomainTransaction.IsSipDomainBelongsToOrg(sipDomainId, OrganizationId);
            if (result == false)
            {
                return Request.CreateResponse(HttpStatusCode.BadRequest, "SipDomainID doesn't belong to the User Organization");
            }
            long jobid;
            // Stays null when OrganizationId is 0 or less. The whole check block is then skipped
            // and the delete is queued with no permission or licence check.
            Guid? transactionId = null;


            if (OrganizationId > 0)
            {
                var orgResult = _organizationTransaction.IsTransactionActive(OrganizationId);
                if (orgResult.Code == HttpStatusCode.OK)
                {
                    // Entity-level permission on this one domain id; false ends the request with
                    // 403, the only non-200 failure after ownership.
                    if (_userPermissionsTransaction.CheckEntityLevelPermissions(new List<int> { sipDomainId }, ApiUserInformation))
                    {
                        var license = orgResult.License;
                        // Counts active rule engine work for the organization; a code other than
                        // OK stops the delete with a 200 reply.
                        var activeRuleEngine = _organizationTransaction.CountActiveRuleEngine(OrganizationId);
                        if (activeRuleEngine.Code == HttpStatusCode.OK)
                        {
                            var totalReservedTransaction = activeRuleEngine.ActiveRuleEngine;
                            // The active count must be strictly below the licence limit. With 5
                            // allowed, 4 active proceeds but 5 active is refused.
                            if (totalReservedTransaction < license.TotalAllowedActivity)
                            {
                                // Opens a delete transaction for this domain id; its Guid is only
                                // tested for null below and is not the id that gets queued.
                                transactionId = _organizationTransaction.CreateOrDeleteDuplicatebyId(new List<int> { sipDomainId }, OrganizationId, 1,
                                    ApiUserInformation.UserId, TransactionType.Sip, false);
                            }
                            else
                            {
                                LoggerHelper.LogApi("There was some issue processing your request, Please try again: ");
                                return Request.CreateResponse(HttpStatusCode.OK, new SkypeSipDomainResponse
                                {
                                    Status = new ResponseStatus
                                    {
                                        Code = HttpStatusCode.Accepted.ToString(),
                                        UserMessage = "There was some issue processing your request, Please try again, Organization Id: " + OrganizationId,
                                        DeveloperMessage = string.Empty
                                    }
                                });
                            }
                        }
                        else
                        {
                            LoggerHelper.LogApi("Unable to retrieve activity count for Organization, Please try again, Organization Id: " + OrganizationId);
                            return Request.CreateResponse(HttpStatusCode.OK, new SkypeSipDomainResponse
                            {
                                Status = new ResponseStatus
                                {
                                    Code = HttpStatusCode.Accepted.ToString(),
                                    UserMessage = "Unable to retrieve activity count for Organization, Please try again, Organization Id: " + OrganizationId,
                                    DeveloperMessage = string.Empty
                                }
                            });
                        }
                        if (transactionId == null)
                        {
                            LoggerHelper.LogApi("Unable to create transaction id for delete Skype SipDomain on Organization, Please try again, Organization Id: " + OrganizationId);
                            return Request.CreateResponse(HttpStatusCode.OK, new SkypeSipDomainResponse
                            {
                                Status = new ResponseStatus
                                {
                                    Code = HttpStatusCode.Accepted.ToString(),
                                    UserMessage = "Unable to create transaction id Skype SipDomain on the Organization, Please try again, Organization Id: " + OrganizationId,
                                    DeveloperMessage = string.Empty
                                }
                            });
                        }

                    }
                    else
                    {
                        // Reached when CheckEntityLevelPermissions returns false for this domain.
                        return Request.CreateResponse(HttpStatusCode.Forbidden, "Insufficient rights for the user");
                    }
                }
                else
                {
                    LoggerHelper.LogApi("There was some issue processing your request, Please try again: ");
                    return Request.CreateResponse(HttpStatusCode.OK, new SkypeSipDomainResponse
                    {
                        Status = new ResponseStatus
                        {
                            Code = HttpStatusCode.Accepted.ToString(),
                            UserMessage = "There was some issue processing your request, Please try again, Organization Id: " + OrganizationId,
                            DeveloperMessage = string.Empty
                        }
                    });
                }
            }
            // The domain is read again after the checks; the job is keyed by the transaction id
            // stored with the domain when it was added.
            var sipDomain = _skypeSipDomainTransaction.GetSipDomainById(sipDomainId);
            // A domain stored with an empty transaction id is queued with Guid.Empty. Any other
            // value must be in Guid format, or the Guid constructor throws.
            var sipTrackId = string.IsNullOrEmpty(sipDomain.TransactionId) ? Guid.Empty : new Guid(sipDomain.TransactionId);
            // Queues the delete under that tracking id; this controller removes nothing itself.
            _skypeSipDomainTransaction.QueueSipDomainJob(sipTrackId, sipDomainId, OrganizationId);

            // The job id in the reply and log is the constant 1, not a value returned by the
            // queue.
            jobid = 1;

            var response = new SkypeSipDomainResponse
            {
                Status = new ResponseStatus
                {
                    Code = HttpStatusCode.Accepted.ToString(),
                    UserMessage = string.Format("Skype SipDomain Delete Request Has Been Queued, Job id: {0}", jobid),
                    DeveloperMessage = string.Empty
                }
            };

            LoggerHelper.LogApi("Skype SipDomain Delete Request Has Been Queued, Job id: {0}", jobid);
            return Request.CreateResponse(HttpStatusCode.OK, response);

        }

        #endregion DeleteSipDomain

        #region Helpers

        /// <summary>
        /// The organization the request names (its OrganizationId query value or the OrganizationId of its input).
        /// </summary>
        private int OrganizationId
        {
            get
            {
                // The key match ignores case, so "organizationid" also counts. When the key is
                // absent, FirstOrDefault yields a default pair whose Value is null.
                var query = ActionContext.Request.GetQueryNameValuePairs().FirstOrDefault(p => string.Equals(p.Key, "OrganizationId", StringComparison.OrdinalIgnoreCase));
                int organizationId;
                // For example ?OrganizationId=42 returns 42, while a missing or non-numeric value
                // such as "abc" falls through to the action arguments.
                if (int.TryParse(query.Value, out organizationId))
                {
                    return organizationId;
                }
                // Uses the first non-null action argument with an int OrganizationId property.
                // Plain route values such as sipDomainId have no such property and are skipped,
                // and a property of another type becomes null under "as int?". With no match the
                // result is 0.
                return ActionContext.ActionArguments.Values.Where(a => a != null)
                    .Select(a => a.GetType().GetProperty("OrganizationId")?.GetValue(a) as int?).FirstOrDefault(id => id.HasValue) ?? 0;
            }
        }

        private ApiUserDto ApiUserInformation
        {
            // A new ApiUserDto is built on each read with only UserId set from ApiUserId; its
            // other members keep their defaults.
            get { return new ApiUserDto { UserId = ApiUserId }; }
        }

        /// <summary>
        /// A SIP domain needs a name; the add's job id comes back.
        /// </summary>
        private bool Validation(SkypeSipDomainDto input, out long jobId)
        {
            // Assigned before the check because an out parameter must be set on every return path;
            // the add's reply and log report this value.
            jobId = 1;
            if (string.IsNullOrWhiteSpace(input.SIPDomainName))
            {
                LoggerHelper.LogApi("SipDomain Failed SipDomain Validation: no SIP domain name, Organization Id: " + OrganizationId);
                return false;
            }
            return true;
        }

        #endregion
    }
}
