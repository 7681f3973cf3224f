/*
 * Serves the HTTP endpoints for hosted websites: listing, creating, importing, transferring and
 * deleting them, and managing their SSL, domains, host headers, virtual directories, application
 * pools, redirections, permissions, error pages, FTP users, scripting and cron jobs. Endpoints
 * that take a websiteId resolve it through GetWebsite, which loads the record and lets
 * ValidateConditionalOwnerId decide whether the caller may act for its owner. Many of the changing
 * endpoints then look up the CFS server and call ValidateSiteAccess, and stop with 409 unless it
 * answers null, 200 or 404. The work itself goes to the websites transaction, and its null or
 * IsSuccess result picks the status code.
 */
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Helpers;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Models.FtpUser;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Servers;
using BRARENEX.Workflow.Apis.Models.SystemUser;
using BRARENEX.Workflow.Apis.Models.Website;
using BRARENEX.Workflow.Apis.Models.WebServer;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Every action here is routed under the "websites" prefix and carries the ValidateRights
    /// attribute. The owner checks in the Rights region run inside the actions themselves, on top
    /// of whatever that attribute does.
    /// </summary>
    [RoutePrefix("websites")]
    [ValidateRights]
    public class WebsitesController : BaseController
    {
        /// <summary>
        /// Handles the website records and every server-side change the endpoints make, from
        /// creation to cron jobs. The controller itself only checks rights and turns the results
        /// into status codes.
        /// </summary>
        private readonly IWebsitesTransaction _webSitesTransaction;
        /// <summary>
        /// Read only by ValidateConditionalOwnerId, which asks it whether the caller has rights
        /// over a given owner.
        /// </summary>
        private readonly IUserPermissionsTransaction _userPermTransaction;
        /// <summary>
        /// Supplies server role details, the CFS server of a website's server, and the
        /// ValidateSiteAccess answer that gates many changes.
        /// </summary>
        private readonly IServersTransaction _serversTransaction;
        /// <summary>
        /// Stored from the constructor like the fields above, so it lives as long as the controller
        /// instance.
        /// </summary>
        private readonly IProviderTransaction _providersTransaction;
        private readonly ICustomerSettingTransaction _customerSettingTransaction;
        private readonly IEmailHelperTransaction _emailHelperTransaction;
        private readonly IUserTransaction _userTransaction;
        private readonly IWebServerTransaction _webserverTransaction;
        private readonly IDnsTransaction _dnsTransaction;


        /// <summary>
        /// Constructor
        /// </summary>
        public WebsitesController(
            IUserPermissionsTransaction userPermTransaction,
            IWebsitesTransaction webSiteTransaction,
            IServersTransaction serversTransaction,
            IProviderTransaction providersTransaction, ICustomerSettingTransaction customerSettingTransaction
            , IEmailHelperTransaction emailHelperTransaction
            , IUserTransaction userTransaction,
            IWebServerTransaction webserverTransaction,
            IDnsTransaction dnsTransaction,
            ICResourceTransaction cresTransaction,
            IProviderTransaction providerTransaction)
        {
            // The constructor only stores what it is given. It neither checks for null nor calls
            // any transaction, so a null dependency shows up only when an action first uses it.
            _webSitesTransaction = webSiteTransaction;
            _userPermTransaction = userPermTransaction;
            _serversTransaction = serversTransaction;
            _providersTransaction = providersTransaction;
            _customerSettingTransaction = customerSettingTransaction;
            _emailHelperTransaction = emailHelperTransaction;
            _userTransaction = userTransaction;
            _webserverTransaction = webserverTransaction;
            _dnsTransaction = dnsTransaction;
        }

        /// <summary>
        /// Get list of websites
        /// </summary>
        /// <param name="websiteSearchDto"></param>
        /// <returns></returns>
        [Route("")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllWebsites([FromUri]WebsiteSearchDto websiteSearchDto)
        {
            #region Validate  the conditional ownerId

            // The caller's own websites, or those of the owner it names and has rights over.
            websiteSearchDto = websiteSearchDto ?? new WebsiteSearchDto();
            // A positive OwnerId from the query is kept. Zero or a negative value falls back to
            // ConditionalApiUserId. For example, OwnerId 0 becomes that id, while OwnerId 42 stays
            // 42 and must then pass the rights check below.
            websiteSearchDto.OwnerId = websiteSearchDto.OwnerId > 0 ? websiteSearchDto.OwnerId : ConditionalApiUserId;
            // On failure the list is never loaded, so a caller without rights over the named owner
            // gets 403 and no partial data.
            if (!ValidateConditionalOwnerId(websiteSearchDto.OwnerId))
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }

            #endregion

            // A null list skips the flag loop below and becomes 404 afterwards; a non-null list is
            // changed in place and returned.
            var list = _webSitesTransaction.ListWebsites(websiteSearchDto);



            // Both counters are reassigned inside the RestoreStatus branch before each read, so a
            // count from one website never carries into the flag of the next.
            int systemUserContext = 0, FtpUserContext = 0;

            if (list != null)
            {
                // Every website in the page gets a DisableRestore flag of "N" or "Y"; no website
                // is added or removed.
                for (int i = 0; i < list.Websites.Count; i++)
                {
                    // Restore is only considered for a website whose RestoreStatus is set. All
                    // others are marked "Y" at once, without any user lookups.
                    if (list.Websites[i].RestoreStatus)
                    {
                        // The search asks only for the first row (Skip 0, Take 1). The code below
                        // only tests whether the returned number is above zero, so a larger window
                        // would not change the flag.
                        systemUserContext = _webSitesTransaction.CheckSystemUser(ConditionalApiUserId, new SystemUserDto
                        {
                            Skip = 0,
                            Take = 1,
                            WebsiteId = list.Websites[i].WebsiteId,                          
                            
                        });


                        // The FTP check takes the website id as its own argument; the search
                        // object carries only the paging window, and the caller is passed as
                        // ConditionalApiUserId.
                        FtpUserContext = _webSitesTransaction.CheckFtpUserCount(list.Websites[i].WebsiteId, ConditionalApiUserId, new FtpUserSearchDto
                        {
                            Skip = 0,
                            Take = 1,

                        });


                        // Either kind of user is enough. For a website with RestoreStatus set, a
                        // positive FTP count with zero system users gives "N"; zero for both gives
                        // "Y".
                        if (systemUserContext > 0 || FtpUserContext > 0)
                        {
                            list.Websites[i].DisableRestore = "N";
                        }
                        else
                        {
                            list.Websites[i].DisableRestore =  "Y";
                        }
                    }
                    else
                    {
                        list.Websites[i].DisableRestore = "Y";
                    }
                }




            }

            // This null test comes after the loop, and the loop was itself guarded by the same
            // test, so a null list is never dereferenced.
            if (list == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound);
            }

            // The same list object, now carrying the DisableRestore flags, is the response body.
            return ActionContext.Request.CreateResponse(HttpStatusCode.OK, list);
        }

        #region  Add Website
        /// <summary>
        /// Add website
        /// </summary>
        [Route("")]
        [ValidateModel]
        [Audit("websites", "AddWebsite", "", "input.WebsiteName")]
        [HttpPost]
        public HttpResponseMessage AddWebsite(WebsiteDto input)
        {
            // The website goes on the server of the web role chosen, for the owner named (else the
            // caller), whose plan must hold one website more.
            input.OwnerId = input.OwnerId > 0 ? input.OwnerId : ApiUserId;
            // The check runs after the owner default is applied. A request without OwnerId is
            // therefore checked against ApiUserId itself, which ValidateConditionalOwnerId accepts
            // whenever ApiUserId is not zero.
            if (!ValidateConditionalOwnerId(input.OwnerId))
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }
            // ApiUserId is set from the controller after the owner check, replacing any value sent
            // in the body.
            input.ApiUserId = ApiUserId;
            // The role record supplies the ServerId used for every later lookup and is passed
            // whole to CreateWebsite.
            var webRole = _serversTransaction.GetServerRoleDetails(input.ServerRoleId);
            if (webRole == null)
            {
                // An unknown ServerRoleId stops here with 400, before the CFS lookup, the access
                // check or the existence check run.
                return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest, "Invalid web server role");
            }

            // The CFS lookup takes a list of roles; here the list holds only the CFS role.
            var roleLst = new List<int>();
            roleLst.Add((int)ServerRoles.CFS);
            // cfsDetails may be null. The null-conditional below then passes a null ServerIp to
            // ValidateSiteAccess instead of throwing.
            var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, webRole.ServerId, ConditionalApiUserId, roleLst);

            // The access check is asked about the "websites" folder and the name exactly as sent,
            // before any trimming or lower-casing.
            var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(webRole.ServerId, cfsDetails?.ServerIp, "websites", input.WebsiteName, ConditionalApiUserId);

            // A null answer, 200 or 404 lets creation continue. Any other code returns 409 with
            // the code appended to the text; for example, an answer of 403 gives "...Please use a
            // different name.403".
            if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                            "This website name already in use. Please use a different name." + isValidSiteNameAccess);
            }

            // The existence check uses the trimmed, lower-cased name, so " MySite " and "mysite"
            // both reach it as "mysite" for the same server.
            var websiteExistence = _webSitesTransaction.CheckWebsiteExistence(webRole.ServerId, input.WebsiteName.Trim().ToLowerInvariant());

            // A name already recorded for this server returns 409 without the numeric suffix used
            // by the access check above.
            if (websiteExistence.Exists)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                            "This website name already in use. Please use a different name.");
            }

            // input.WebsiteName is passed as sent, untrimmed; only the existence check saw the
            // normalized form. The role record goes along so the transaction has the target
            // server.
            var result = _webSitesTransaction.CreateWebsite(input, webRole);

            // A null result maps to 500. A non-null result becomes the body, with 201 when
            // IsSuccess is set and 400 otherwise.
            if (result == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.InternalServerError);
            }

            return ActionContext.Request.CreateResponse(result.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, result);
        }

        #endregion


        /// <summary>
        /// Get website detail
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        [Route("{websiteId:int:min(1)}", Name = "GetWebsiteDetails)")]
        [HttpGet]
        public HttpResponseMessage GetWebsiteDetails(int websiteId)
        {
            // GetWebsite returns null both for an unknown id and for a website whose owner the
            // caller has no rights over.
            var result = GetWebsite(websiteId);


            // Both of those cases answer 204, so the status alone does not tell them apart.
            if (result == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
        }


        /// <summary>
        /// Delete website
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        [Route("{websiteId:int:min(1)}")]
        [Audit("websites", "DeleteWebsite", "websiteId", "")]
        [HttpDelete]
        public HttpResponseMessage DeleteWebsite(int websiteId)
        {
            // Nothing is deleted unless GetWebsite finds the website and the caller has rights
            // over its owner.
            var webDetails = GetWebsite(websiteId);

            if (webDetails != null)
            {
                // The name and server come from the stored record, not from the request, so the
                // access check and the deletion refer to the same site.
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                // The CFS server for the website's server is looked up with ConditionalOwnerId and
                // ConditionalApiUserId. A null result only means a null ServerIp is passed on.
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                // The same gate as in AddWebsite: null, 200 and 404 let the deletion go ahead, and
                // any other code answers 409 with the code appended.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                // The deletion result is held in a local, but the status returned below does not
                // depend on it.
                var result = _webSitesTransaction.DeleteWebsite(webDetails, ApiUserId);
            }




            // Reached after a deletion and also when the website was missing or not allowed. Every
            // path that gets past the access check answers 204.
            return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);
        }


        /// <summary>
        /// Start the web site at the server level
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        [Route("{websiteId:int:min(1)}/start")]
        [Audit("websites", "StartSite", "", "websiteId")]
        [HttpPut]
        public HttpResponseMessage StartSite(int websiteId)
        {
            // The website must exist and be within the caller's rights; otherwise nothing is
            // started and 200 is still returned.
            var webDetails = GetWebsite(websiteId);

            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                // The CFS lookup only feeds the ServerIp given to the access check. A null lookup
                // does not stop the request.
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                // Only a null, 200 or 404 answer lets the start go ahead. Any other answer returns
                // 409 before StartSite is called.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                // StartSite receives the full stored record. Its result is not read, so the
                // response is 200 however the start ended.
                var result = _webSitesTransaction.StartSite(webDetails);
            }

            return ActionContext.Request.CreateResponse(HttpStatusCode.OK);
        }


        /// <summary>
        /// Stop the website at the server level.
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        [Route("{websiteId:int:min(1)}/stop")]
        [Audit("websites", "StopSite", "", "websiteId")]
        [HttpPut]
        public HttpResponseMessage StopSite(int websiteId)
        {
            // As with StartSite, a missing or forbidden website produces no action but still
            // answers 200.
            var webDetails = GetWebsite(websiteId);

            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;

                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                // The CFS server is resolved for the website's own server, taken from the stored
                // record.
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);

                // The gate runs before StopSite, so a refused access check leaves the site
                // untouched and returns 409 with the code in its text.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                // StopSite receives the full stored record. Its result is not read, and the answer
                // is 200 either way.
                var result = _webSitesTransaction.StopSite(webDetails);
            }




            return ActionContext.Request.CreateResponse(HttpStatusCode.OK);
        }


        /// <summary>
        /// Get list of system websites
        /// </summary>
        /// <param name="websiteSearchDto"></param>
        /// <returns></returns>
        [Route("system")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllSystemWebsites([FromUri]ImportWebsiteSearchDto websiteSearchDto)
        {
            #region Validate  the conditional ownerId

            // OwnerId is checked as sent, with no fallback. An OwnerId of 0 passes
            // ValidateConditionalOwnerId whenever ApiUserId is set.
            if (!ValidateConditionalOwnerId(websiteSearchDto.OwnerId))
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }

            #endregion


            // The CFS lookup here uses the ServerId from the query, since no stored website is
            // involved.
            var roleLst = new List<int>();
            roleLst.Add((int)ServerRoles.CFS);
            var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, websiteSearchDto.ServerId, ConditionalApiUserId, roleLst);


            // The access check is asked about the "websites/" path with an empty name, rather than
            // about one named site.
            var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(websiteSearchDto.ServerId, cfsDetails?.ServerIp, "websites/", "", ConditionalApiUserId);

            // Unlike the per-website checks, 404 is not accepted here: only null or 200 let the
            // listing run. For example, an answer of 404 returns 409 with "Disk access
            // unavailable404".
            if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                            "Disk access unavailable" + isValidSiteNameAccess);
            }

            // The search object goes to the transaction unchanged, and its result is returned with
            // 200 even when it is null.
            var result = _webSitesTransaction.GetAllSystemWebsites(websiteSearchDto);

            return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
        }


        /// <summary>
        /// Get the system website detail for the give website name in a selected server
        /// </summary>
        /// <param name="websiteSearchDto"></param>
        /// <returns></returns>
        [Route("system/details")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetSystemWebsiteDetails([FromUri]ImportWebsiteSearchDto websiteSearchDto)
        {
            #region Validate  the conditional ownerId

            // Only the owner check guards this lookup; no CFS lookup or disk access check runs
            // before it.
            if (!ValidateConditionalOwnerId(websiteSearchDto.OwnerId))
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }

            #endregion

            // The server and website to read come entirely from the query object.
            var result = _webSitesTransaction.GetSystemWebsiteDetails(websiteSearchDto);


            // A null result answers 204 instead of 404.
            if (result == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
        }


        /// <summary>
        /// Add the system website details into the BRARENEX inventory
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [Audit("Websites", "ImportWebsite", "", "input.DisplayName")]
        [ValidateModel]
        [Route("import")]
        [HttpPost]
        public HttpResponseMessage ImportWebsite(ImportWebsiteDto input)
        {
            // ApiUserId is written into the body before the call, replacing any value the client
            // sent.
            input.ApiUserId = ApiUserId;
            // The role record is looked up inline and passed even when it is null, so the
            // transaction alone decides what a missing role means.
            var result = _webSitesTransaction.ImportWebsite(input, _serversTransaction.GetServerRoleDetails(input.ServerRoleId));
            // result.IsSuccess is read without a null test, so the transaction must return an
            // object. Success answers 201 and anything else 400, each with the result as body.
            return ActionContext.Request.CreateResponse(result.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, result);
        }


        #region Website Transfer

        /// <summary>
        /// Transfer the website to the target server
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Audit("Websites", "TransferWebsite", "websiteId", "")]
        [ValidateModel]
        [Route("{websiteId:int:min(1)}/transfer")]
        [HttpPut]
        public HttpResponseMessage TransferWebsite(int websiteId, TransferWebsiteDto input)
        {
            // The website passes to the owner named, who must be one the caller has rights over.
            var webDetails = GetWebsite(websiteId);

            // Both conditions must hold: the website passes GetWebsite through its current owner,
            // and the target OwnerId from the body passes ValidateConditionalOwnerId. A failure in
            // either gives 400 below.
            if (webDetails != null && ValidateConditionalOwnerId(input.OwnerId))
            {
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                // The CFS server is looked up for the website's current server, not for any server
                // linked to the target owner.
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                // The access check uses the current server and stored name. A refused answer
                // returns 409 before TransferWebsite is called, so the owner stays as it was.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                // Only input.OwnerId is read from the body; the stored record supplies everything
                // else the transfer gets.
                var result = _webSitesTransaction.TransferWebsite(input.OwnerId, webDetails);
                // A null result and a failed one both answer 400, with the result, possibly null,
                // as the body.
                return ActionContext.Request.CreateResponse(result != null && result.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, result);
            }

            // Reached when the website is missing or forbidden, or when the caller has no rights
            // over the target owner.
            return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest);

        }

        #endregion


        /// <summary>
        /// Enable stats at the server level for the given website
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        [Route("{websiteId:int:min(1)}/stats/enable")]
        [Audit("websites", "EnableStats", "", "websiteId")]
        [HttpPut]
        public HttpResponseMessage EnableStats(int websiteId)
        {
            // A missing or forbidden website is skipped without any action and still answers 200.
            var webDetails = GetWebsite(websiteId);

            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                // The CFS server is found from the stored ServerId.
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                // Any access answer other than null, 200 or 404 returns 409 with the code
                // appended, and stats stay as they were.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }




                // The stats server type is read through null-conditionals. A missing role or
                // missing WebRoleSettings passes null to EnableStats instead of throwing, and the
                // result is not read.
                var result = _webSitesTransaction.EnableStats(webDetails, _serversTransaction.GetServerRoleDetails(webDetails.ServerRoleId)?.WebRoleSettings?.StatServerType);
            }
            return ActionContext.Request.CreateResponse(HttpStatusCode.OK);
        }


        /// <summary>
        /// Disable the stats at the server level for the given website
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        [Route("{websiteId:int:min(1)}/stats/disable")]
        [Audit("websites", "DisableStats", "", "websiteId")]
        [HttpPut]
        public HttpResponseMessage DisableStats(int websiteId)
        {
            // The same flow as EnableStats, ending in DisableStats with the role's stats server
            // type.
            var webDetails = GetWebsite(websiteId);

            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                // The gate must pass before the role is looked up, so a refused check never
                // reaches DisableStats.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }


                // StatServerType comes from the website's own role. A null role or null settings
                // pass null, and the answer is 200 whatever DisableStats returns.
                var result = _webSitesTransaction.DisableStats(webDetails, _serversTransaction.GetServerRoleDetails(webDetails.ServerRoleId)?.WebRoleSettings?.StatServerType);
            }
            return ActionContext.Request.CreateResponse(HttpStatusCode.OK);
        }


        /// <summary>
        /// Get stats view for the given websites
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        [Route("{websiteId:int:min(1)}/stats/view")]
        [HttpGet]
        public HttpResponseMessage ViewStats(int websiteId)
        {
            // No access check here: the website only needs to exist and be within the caller's
            // rights, otherwise the answer is 404.
            var webDetails = GetWebsite(websiteId);
            if (webDetails == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound);
            }
            // The whole role record is passed, not just the stats type, and it may be null if the
            // role lookup finds nothing.
            var statsXml = _webSitesTransaction.ViewStats(webDetails, _serversTransaction.GetServerRoleDetails(webDetails.ServerRoleId));

            // The value from ViewStats is returned with 200 even when it is null.
            return ActionContext.Request.CreateResponse(HttpStatusCode.OK, statsXml);
        }



        #region Shared SSL

        /// <summary>
        /// Add shared ssl
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Audit("websites", "AddSharedSsl", "", "websiteId")]
        [ValidateModel]
        [Route("{websiteId:int:min(1)}/shared-ssl")]
        [HttpPost]
        public HttpResponseMessage AddSharedSsl(int websiteId, SslDto input)
        {
            // A missing or forbidden website answers 404 before any field of the request is
            // touched.
            var webDetails = GetWebsite(websiteId);
            if (webDetails == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound);
            }
            // These fields are overwritten from the route, the stored record and the controller,
            // so any values the body sent for them are replaced by the stored website's.
            input.WebsiteId = websiteId;
            input.WebsiteName = webDetails.WebsiteName;
            input.ServerId = webDetails.ServerId;
            input.OwnerId = webDetails.OwnerId;
            input.ApiUserId = ApiUserId;
            // The site is served under a folder of the web role's shared SSL website.
            input.SslEnabledWebsite = _serversTransaction.GetServerRoleDetails(webDetails.ServerRoleId)?.WebRoleSettings?.SslEnabledWebsite;
            // AddSharedSsl gets the filled request. SslEnabledWebsite may be null when the role or
            // its settings are missing.
            var result = _webSitesTransaction.AddSharedSsl(input);


            // result.IsSuccess is read without a null test. Success answers 201, anything else
            // 400, each with the result.
            return ActionContext.Request.CreateResponse(result.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, result);
        }


        /// <summary>
        /// Delete shared ssl
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="sslId"></param>
        /// <returns></returns>
        [Audit("websites", "DeleteSharedSsl", "sslId", "")]
        [Route("{websiteId:int:min(1)}/shared-ssl/{sslId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteSharedSsl(int websiteId, int sslId)
        {
            // The website and the SSL record are both loaded before either is checked.
            var webDetails = GetWebsite(websiteId);
            var ssl = _webSitesTransaction.GetSharedSslDetails(sslId);
            // The SSL record must belong to the website in the route; one from another website is
            // left alone.
            if (webDetails != null && ssl != null && ssl.WebsiteId == websiteId)
            {
                // The server id is copied from the stored website onto the SSL record before
                // deletion, so the transaction works on that website's server.
                ssl.ServerId = webDetails.ServerId;
                var result = _webSitesTransaction.DeleteSharedSsl(ssl);
            }

            // 204 is returned in every case: deleted, not found, on another website, or with the
            // deletion result unread.
            return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);
        }


        /// <summary>
        /// Get shared ssl list
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        [ValidateModel]
        [Route("{websiteId:int:min(1)}/shared-ssl")]
        [HttpGet]
        public HttpResponseMessage GetAllSharedSsls(int websiteId)
        {
            // A missing or forbidden website short-circuits to null without calling the
            // transaction. The SSL search carries only the website id.
            var result = GetWebsite(websiteId) == null ? null : _webSitesTransaction.GetAllSharedSsls(new SslDto { WebsiteId = websiteId });

            // A null from either source answers 204.
            if (result == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
        }


        #endregion


        #region Dedicated SSL

        /// <summary>
        /// Add dedicated SSL
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Audit("websites", "AddDedicatedSsl", "", "websiteId")]
        [ValidateModel]
        [Route("{websiteId:int:min(1)}/dedicated-ssl")]
        [HttpPost]
        public HttpResponseMessage AddDedicatedSsl(int websiteId, DedicatedSslDto input)
        {
            // Only existence and rights are checked; no disk access check runs before installing.
            if (GetWebsite(websiteId) == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound);
            }
            // The route id replaces any WebsiteId in the body, and that is the only field the
            // controller sets.
            input.WebsiteId = websiteId;
            // result.IsSuccess is read without a null test. The answer is 201 on success and 400
            // otherwise.
            var result = _webSitesTransaction.InstallCertificate(input);



            return ActionContext.Request.CreateResponse(result.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, result);
        }


        /// <summary>
        /// Generate CSR for the given website
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Audit("websites", "GenerateCSR", "", "websiteId")]
        [ValidateModel]
        [Route("{websiteId:int:min(1)}/dedicated-ssl/csr")]
        [HttpPost]
        public HttpResponseMessage GenerateCSR(int websiteId, CSRDto input)
        {
            // A missing or forbidden website answers 404 before the request is changed.
            var webDetails = GetWebsite(websiteId);
            if (webDetails == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound);
            }
            // The route id, the stored owner and ApiUserId replace whatever the body held for
            // those fields.
            input.WebsiteId = websiteId;
            input.OwnerId = webDetails.OwnerId;
            input.ApiUserId = ApiUserId;
            // When dedicated SSL is already enabled, no CSR is generated and result is the input
            // itself. That is never null, so the 500 branch is skipped and the 400 branch below is
            // taken.
            var result = webDetails.IsDedicatedSslEnabled ? input : _webSitesTransaction.GenerateCSR(input);

            // Only a null from GenerateCSR reaches 500.
            if (result == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
            else if (webDetails.IsDedicatedSslEnabled) {

                // Trace: with IsDedicatedSslEnabled true, result = input, which is not null, so
                // this 400 with the message is returned.
                return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest, "Dedicated ssl is already added for this website!");
            }





            // Reached only when dedicated SSL was off and GenerateCSR returned a value, which
            // becomes the 201 body.
            return ActionContext.Request.CreateResponse(HttpStatusCode.Created, result);
        }


        /// <summary>
        /// Delete dedicated SSL for the given website
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        [Audit("websites", "DeleteDedicatedSsl", "websiteId", "")]
        [Route("{websiteId:int:min(1)}/dedicated-ssl")]
        [HttpDelete]
        public HttpResponseMessage DeleteDedicatedSsl(int websiteId)
        {
            // The certificate is removed only for a website within the caller's rights. The
            // request object carries only the website id.
            if (GetWebsite(websiteId) != null)
            {
                var result = _webSitesTransaction.UnInstallCertificate(new DedicatedSslDto { WebsiteId = websiteId });
            }

            // The answer is 204 whatever happened, including for a missing website.
            return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);
        }


        /// <summary>
        /// Builds the subject alternative name list from the domain and the website's parked
        /// domains, writes the CSR config template with that list filled in to filePath + fileName,
        /// and returns the list.
        /// </summary>
        private string GetSubjectAlternateNameExtention(string filePath, string fileName, string domain, int websiteId)
        {
            // The given domain is always entry 1 in the list.
            string altName = "DNS.1=" + domain;
            string altDomain = "";
            // Parked domains are read by website id alone; no rights check is made inside this
            // method.
            var parkedDomainsResult = _webSitesTransaction.GetAllParkedDomains(new ParkedDomainDto { WebsiteId = websiteId });
            // With a null result, a null list or an empty list, altName stays "DNS.1=" followed by
            // the domain.
            if (parkedDomainsResult != null && parkedDomainsResult.ParkedDomains != null && parkedDomainsResult.ParkedDomains.Count > 0)
            {
                // Each parked domain becomes ",DNS.n=name", with n its list position plus 2. For
                // example, parked domains b.com and c.com give ",DNS.2=b.com,DNS.3=c.com".
                altDomain = String.Concat(from p in parkedDomainsResult.ParkedDomains
                                          select ",DNS." + (parkedDomainsResult.ParkedDomains.IndexOf(p) + 2).ToString() + "=" + p.ParkedDomainName);

                // The parked entries are joined onto the main entry, and this combined string is
                // what gets substituted into the template and returned.
                altName = string.Concat(altName, ",", altDomain);
            }

            // Create config extenstion
            if (!System.IO.Directory.Exists(filePath)) System.IO.Directory.CreateDirectory(filePath);

            // The template comes from StaticResources. Replace swaps every occurrence of
            // %ALTSUBJECTNAME% and leaves the rest of the text as it is.
            string certV3CsrConfig = StaticResources.OpenSSLCSRConf;
            certV3CsrConfig = certV3CsrConfig.Replace("%ALTSUBJECTNAME%", altName);

            // The path is a plain concatenation, so filePath must end with a directory separator
            // for the file to land inside the folder created above.
            string certV3CsrConfigFileName = filePath + fileName;

            // WriteAllText creates the file, or overwrites an existing file with the same name.
            System.IO.File.WriteAllText(certV3CsrConfigFileName, certV3CsrConfig);

            // The returned string is the same list that was written into the file.
            return altName;
        }

        #endregion


        #region Update IPAddress
        /// <summary>
        /// Update IP address for the given website
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Audit("websites", "UpdateIPAddress", "", "websiteId")]
        [HttpPut]
        [ValidateModel]
        [Route("{websiteId:int:min(1)}/ipaddress")]
        public HttpResponseMessage UpdateIPAddress(int websiteId, IPAddressDto input)
        {

            // A missing or forbidden website answers 404 before anything changes.
            var webDetails = GetWebsite(websiteId);
            if (webDetails == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound);
            }
            // The previous address is kept in OldIpAdderss before the new one is set, so
            // UpdateIPAddress receives both on the same record.
            webDetails.OldIpAdderss = webDetails.IpAddress;
            webDetails.IpAddress = input.IPAddress;
            // The stored record, now carrying both addresses, is sent; the request body
            // contributes only the new address.
            var result = _webSitesTransaction.UpdateIPAddress(webDetails);
            // A null result answers 500, a failed one 400 with the result, and success 204 with no
            // body.
            if (result == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
            else if (!result.IsSuccess)
            {

                return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest, result);
            }
            return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);
        }
        #endregion


        #region Edit Website
        /// <summary>
        /// Update the details of the given website
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Audit("websites", "EditWebsite", "", "websiteId")]
        [HttpPut]
        [Route("{websiteId:int:min(1)}")]
        public HttpResponseMessage EditWebsite(int websiteId, WebsiteUpdateDto input)
        {
            // A missing or forbidden website answers 404.
            var webDetails = GetWebsite(websiteId);
            if (webDetails == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound);
            }
            // The route id replaces any WebsiteId in the body.
            input.WebsiteId = websiteId;
            // The edit gets the request, the current stored record, and the record of the
            // website's current role, which may be null.
            var result = _webSitesTransaction.EditWebsite(input, webDetails, _serversTransaction.GetServerRoleDetails(webDetails.ServerRoleId));

            // A null result answers 500 and a failed one 400 with the result; success gives 204.
            if (result == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
            else if (!result.IsSuccess)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest, result);
            }

            return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);
        }
        #endregion


        #region Parked Domain

        /// <summary>
        /// Add new parked domain in to a website
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Audit("Websites", "AddParkedDomain", "", "input.ParkedDomainName")]
        [ValidateModel]
        [Route("{websiteId:int:min(1)}/parked-domains")]
        [HttpPost]
        public HttpResponseMessage AddParkedDomain(int websiteId, ParkedDomainDto input)
        {
            // No disk access check runs here; only existence and rights.
            if (GetWebsite(websiteId) == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound);
            }
            // The route id and ApiUserId overwrite the body's WebsiteId and AddedBy.
            input.WebsiteId = websiteId;
            input.AddedBy = ApiUserId;
            var result = _webSitesTransaction.AddParkedDomain(input);
            // A null result answers 500; otherwise the result is returned with 201 on success or
            // 400.
            if (result == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
            return ActionContext.Request.CreateResponse(result.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, result);
        }

        /// <summary>
        /// Get all website associated parked domain
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        [Route("{websiteId:int:min(1)}/parked-domains")]
        [ValidateModel]
        [HttpGet]
        public HttpResponseMessage GetAllParkedDomains(int websiteId)
        {
            // A missing or forbidden website gives null without calling the transaction, and the
            // search carries only the website id.
            var result = GetWebsite(websiteId) == null ? null : _webSitesTransaction.GetAllParkedDomains(new ParkedDomainDto { WebsiteId = websiteId });


            // A null from either source answers 204.
            if (result == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
        }

        /// <summary>
        /// Delete parked domain associated with a website.
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="parkedDomainId"></param>
        /// <returns></returns>
        [Audit("websites", "DeleteParkedDomain", "parkedDomainId", "")]
        [Route("{websiteId:int:min(1)}/parked-domains/{parkedDomainId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteParkedDomain(int websiteId, int parkedDomainId)
        {

            // Nothing is deleted unless the website exists and is within the caller's rights.
            var webDetails = GetWebsite(websiteId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                // The CFS server of the website's server feeds the access check; a null lookup
                // passes a null ServerIp.
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                // A refused access answer returns 409 before the parked domain is even loaded.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }


                // Only a domain parked on this website.
                if (_webSitesTransaction.GetParkedDomainDetails(parkedDomainId)?.WebsiteId == websiteId)
                {
                    // The deletion is recorded against ApiUserId, and its result is not read.
                    var result = _webSitesTransaction.DeleteParkedDomain(parkedDomainId, ApiUserId);
                }
            }





            // 204 is returned on every path past the access check, including for a domain that
            // belongs to another website.
            return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);
        }

        #endregion


        #region Host Headers

        /// <summary>
        /// Add host header for a given website.
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Audit("Websites", "AddHostHeader", "", "input.HostHeaderName")]
        [Route("{websiteId:int:min(1)}/host-headers")]
        [HttpPost]
        [ValidateModel]
        public HttpResponseMessage AddHostHeader(int websiteId, HostHeaderDto input)
        {
            // Only existence and rights are checked before adding, with no disk access check.
            var webDetails = GetWebsite(websiteId);
            if (webDetails == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound);
            }
            // WebsiteId and WebsiteName come from the route and the stored record, replacing the
            // body's values.
            input.WebsiteId = websiteId;
            input.WebsiteName = webDetails.WebsiteName;
            // The server id comes from the stored record, and the last argument is 0 on this path.
            var result = _webSitesTransaction.AddHostHeader(webDetails.ServerId, input, ApiUserId, 0);
            // A null result answers 500; otherwise 201 on success or 400, each with the result.
            if (result == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
            return ActionContext.Request.CreateResponse(result.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, result);
        }

        /// <summary>
        /// Get all host headers for the given website.
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        [Route("{websiteId:int:min(1)}/host-headers")]
        [HttpGet]
        public HttpResponseMessage GetAllHostHeaders(int websiteId)
        {
            var webDetails = GetWebsite(websiteId);
            // Headers are read from the website's server using the stored name. A missing or
            // forbidden website gives null without calling the transaction.
            var result = webDetails == null ? null : _webSitesTransaction.GetAllHostHeaders(webDetails.ServerId, new HostHeaderDto { WebsiteId = websiteId, WebsiteName = webDetails.WebsiteName });

            // A null from either source answers 204.
            if (result == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
        }

        /// <summary>
        /// Delete host header for a given website
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="hostHeaderName"></param>
        /// <returns></returns>
        [Audit("websites", "DeleteParkedDomain", "", "input.HostHeaderName")]
        [Route("{websiteId:int:min(1)}/host-headers/{hostHeaderName}")]
        [HttpDelete]
        public HttpResponseMessage DeleteHostHeader(int websiteId, string hostHeaderName)
        {
            // Nothing is removed unless GetWebsite returns the website.
            var webDetails = GetWebsite(websiteId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                // The same gate as for the other changes: null, 200 or 404 continue, and anything
                // else answers 409 with the code appended.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                // The header name is used exactly as it came in the route. The result is not read,
                // and 204 follows either way.
                var result = _webSitesTransaction.DeleteHostHeader(serverId, new HostHeaderDto { WebsiteId = websiteId, WebsiteName = websiteName, HostHeaderName = hostHeaderName });
            }

            // Also returned when the website was missing or forbidden.
            return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);
        }

        #endregion


        #region VirtualDirectory 
        /// <summary>
        /// Add new virtual directory to a website.
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Audit("Websites", "AddVirtualDirectory", "", "input.VirtualDirectoryName")]
        [ValidateModel]
        [Route("{websiteId:int:min(1)}/virtual-directories")]
        [HttpPost]
        public HttpResponseMessage AddVirtualDirectory(int websiteId, VirtualDirectoryDto input)
        {

            // A missing or forbidden website skips straight to the 500 at the end.
            var webDetails = GetWebsite(websiteId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);

                // A refused access answer returns 409 before the body is changed.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                // The route id and stored name replace the body's WebsiteId and WebsiteName.
                input.WebsiteId = websiteId;
                input.WebsiteName = websiteName;
                // The directory is added on the website's server, taken from the stored record.
                var result = _webSitesTransaction.AddVirtualDirectory(serverId, input);



                // A null result falls through to the 500 below.
                if (result != null)
                {
                    return ActionContext.Request.CreateResponse(result.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, result);
                }
            }

            // Reached both for a missing or forbidden website and for a null result.
            return ActionContext.Request.CreateResponse(HttpStatusCode.InternalServerError);





        }

        /// <summary>
        /// Update the virtual directory detail
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Audit("Websites", "AddVirtualDirectory", "", "input.VirtualDirectoryName")]
        [Route("{websiteId:int:min(1)}/virtual-directories")]
        [HttpPut]
        [ValidateModel]
        public HttpResponseMessage UpdateVirtualDirectory(int websiteId, VirtualDirectoryDto input)
        {
            var webDetails = GetWebsite(websiteId);


            // A missing or forbidden website skips to the 500 at the end, as in
            // AddVirtualDirectory.
            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);
                // A refused access answer returns 409 before any mapping is changed.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }


                // Only the directory name and new root path are taken from the body; the website
                // name comes from the stored record.
                var result = _webSitesTransaction.MapVirDirToNewPath(serverId, websiteName, input.VirtualDirectoryName, input.VirDirectoryRootPath);



                // Success answers 201 and failure 400; a null result falls through to 500.
                if (result != null)
                {
                    return ActionContext.Request.CreateResponse(result.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, result);
                }
            }
            // Also returned for a missing or forbidden website.
            return ActionContext.Request.CreateResponse(HttpStatusCode.InternalServerError);
        }

        /// <summary>
        /// Get virtual directory list for a given website
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        [Route("{websiteId:int:min(1)}/virtual-directories")]
        [HttpGet]
        public HttpResponseMessage GetAllVirtualDirectories(int websiteId)
        {
            var webDetails = GetWebsite(websiteId);

            if (webDetails != null)
            {
                // Directories are listed by server and stored website name, and the result is
                // returned with 200 even when it is null.
                var result = _webSitesTransaction.GetAllVirtualDirectories(webDetails.ServerId, webDetails.WebsiteName);
                return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
            }
            // A missing or forbidden website answers 400 here.
            return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest);
        }

        /// <summary>
        /// Get the virtual directory details
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="virtualDirectoryName"></param>
        /// <returns></returns>
        [Route("{websiteId:int:min(1)}/virtual-directories/vdName/{virtualDirectoryName}")]
        [HttpGet]
        public HttpResponseMessage GetVirtualDirectoryDetails(int websiteId, string virtualDirectoryName)
        {
            var webDetails = GetWebsite(websiteId);
            // Null for a missing or forbidden website, without calling the transaction.
            var result = webDetails == null ? null : _webSitesTransaction.GetVirtualDirectoryDetails(webDetails.ServerId, webDetails.WebsiteName, virtualDirectoryName);
            // Both a missing website and a missing directory answer 404, with a null body.
            return ActionContext.Request.CreateResponse(result == null ? HttpStatusCode.NotFound : HttpStatusCode.OK, result);
        }

        /// <summary>
        /// Delete virtual directory detail
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="virtualDirectoryName"></param>
        /// <returns></returns>
        [HttpDelete]
        [Audit("websites", "DeleteVirtualDirectory", "", "virtualDirectoryName")]
        [Route("{websiteId:int:min(1)}/virtual-directories/vdName/{virtualDirectoryName}")]
        public HttpResponseMessage DeleteVirtualDirectory(int websiteId, string virtualDirectoryName)
        {
            var webDetails = GetWebsite(websiteId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);

                // A refused access answer returns 409 before anything is removed.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                // The directory is deleted by server, stored website name and the name from the
                // route.
                var result = _webSitesTransaction.DeleteVirtualDirectory(serverId, websiteName, virtualDirectoryName);



                // Success answers 204, and failure 400 with only result.Message as the body; a
                // null result falls through to 500.
                if (result != null)
                {
                    if (result.IsSuccess)
                    {
                        return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);
                    }

                    return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest, result.Message);
                }
            }

            // Also returned for a missing or forbidden website.
            return ActionContext.Request.CreateResponse(HttpStatusCode.InternalServerError);
        }
        #endregion




        #region Change SysUser Password

        /// <summary>
        /// Change sysuser password
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Audit("Websites", "ChangeSysUserPassword", "websiteId", "")]
        [ValidateModel]
        [Route("{websiteId:int:min(1)}/virtual-directories/change-password")]
        [HttpPut]
        public HttpResponseMessage ChangeSysUserPassword(int websiteId, SysUserChangePasswordDto input)
        {

            // Only existence and rights are checked; no disk access check runs before the password
            // change.
            var webDetails = GetWebsite(websiteId);
            if (webDetails == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound);
            }
            // The website id, name and server are filled in from the route and the stored record.
            input.WebsiteId = websiteId;
            input.WebsiteName = webDetails.WebsiteName;
            input.ServerId = webDetails.ServerId;
            // The result is sent with status 204 whatever it holds.
            var result = _webSitesTransaction.ChangeSysUserPassword(input);
            return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent, result);
        }


        #endregion


        #region App-Pool

        /// <summary>
        /// Get app pool names list
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        [Route("{websiteId:int:min(1)}/app-pools")]
        [HttpGet]
        public HttpResponseMessage GetApplicationPool(int websiteId)
        {

            // A missing or forbidden website answers 400 at the end.
            var webDetails = GetWebsite(websiteId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                // The access gate runs even though this endpoint only reads, so a refused answer
                // returns 409 instead of the list.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }


                // Pools are listed by server and stored website name, and whatever comes back is
                // returned with 200.
                var result = _webSitesTransaction.GetAllApplicationPool(serverId, websiteName);
                return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
            }
            // A missing or forbidden website answers 400.
            return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest);
        }

        /// <summary>
        /// Get app pool details for the given app pool
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="appPoolName"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{websiteId:int:min(1)}/app-pools/{appPoolName}")]
        public HttpResponseMessage GetApplicationPoolDetails(int websiteId, string appPoolName)
        {
            var webDetails = GetWebsite(websiteId);

            if (webDetails != null)
            {

                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                // The same gate applies before reading pool details.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }


                // The lookup gets the website's server and only the pool name from the route.
                var result = _webSitesTransaction.GetApplicationPoolDetails(serverId, new ApplicationPoolDto { ApplicationPoolName = appPoolName });
                return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
            }
            // A missing or forbidden website answers 400.
            return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest);
        }

        /// <summary>
        /// Update app poll details
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Audit("Websites", "UpdateApplicationPoolDetails", "", "input.ApplicationPoolName")]
        [HttpPost]
        [Route("{websiteId:int:min(1)}/app-pools")]
        [ValidateModel]
        public HttpResponseMessage UpdateApplicationPoolDetails(int websiteId, ApplicationPoolDto input)
        {

            var webDetails = GetWebsite(websiteId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                // A refused access answer returns 409 before any pool setting changes.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }


                // The body is passed as it came, with the server id. result.IsSuccess is read
                // without a null test; 204 on success, otherwise 400 with the result.
                var result = _webSitesTransaction.UpdateApplicationPoolDetails(serverId, input);
                return ActionContext.Request.CreateResponse(result.IsSuccess ? HttpStatusCode.NoContent : HttpStatusCode.BadRequest, result);
            }

            // A missing or forbidden website answers 400.
            return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest);
        }

        /// <param name="websiteId"></param>
        /// <param name="appPoolName"></param>
        /// <returns></returns>
        [Audit("websites", "RecycleApplicationPool", "", "websiteId")]
        [Route("{websiteId:int:min(1)}/app-pools/{appPoolName}/recycle")]
        [HttpPut]
        public HttpResponseMessage RecycleApplicationPool(int websiteId, string appPoolName)
        {
            // Recycles the pool named in the route on the website's server, after the same
            // existence, rights and access checks as the other pool actions.
            var webDetails = GetWebsite(websiteId);
            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                // Any answer other than null, 200 or 404 returns 409 and the pool is not touched.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }


                // The return value is not used; 204 follows once the call returns.
                _webSitesTransaction.RecycleApplicationPool(serverId, websiteName, appPoolName);
                return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);
            }
            // A missing or forbidden website answers 400.
            return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest);
        }

        /// <summary>
        /// Get application pool process information
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="appPoolName"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{websiteId:int:min(1)}/app-pools/{appPoolName}/process-info", Name = "GetApplicationPoolProcessInfo")]
        public HttpResponseMessage GetApplicationPoolProcessInfo(int websiteId, string appPoolName)
        {
            var webDetails = GetWebsite(websiteId);
            if (webDetails != null)
            {
                // No access check here. result.IsSuccess is read without a null test, giving 200
                // on success and 404 otherwise, each with the result.
                var result = _webSitesTransaction.GetApplicationPoolProcessInfo(webDetails.ServerId, appPoolName);
                return ActionContext.Request.CreateResponse(result.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.NotFound, result);
            }
            // A missing or forbidden website answers 404.
            return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound);
        }

        #endregion App-Pool


        #region Url-Redirections

        /// <summary>
        /// Save url redirection settings
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Audit("Websites", "SaveURLRedirectionSettings", "input.WebsiteId", "")]
        [ValidateModel]
        [Route("{websiteId:int:min(1)}/url-redirection")]
        [HttpPost]
        public HttpResponseMessage SaveUrlRedirectionSettings(int websiteId, UrlRedirectionDto input)
        {
            var webDetails = GetWebsite(websiteId);
            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                // A refused access answer returns 409 before the redirection settings are saved.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                // The request and the stored record go to the transaction, and the string it
                // returns becomes the 200 body.
                var xmlString = _webSitesTransaction.SaveUrlRedirectionSettings(input, webDetails);
                return ActionContext.Request.CreateResponse(HttpStatusCode.OK, xmlString);
            }
            // A missing or forbidden website answers 400.
            return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest);
        }

        /// <summary>
        /// Get url redirection settings
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        [Route("{websiteId:int:min(1)}/url-redirection", Name = "GetURLRedirectionSettings)")]
        [HttpGet]
        public HttpResponseMessage GetUrlRedirectionSettings(int websiteId)
        {
            var webDetails = GetWebsite(websiteId);
            if (webDetails != null)
            {
                // A null result, like a missing website, ends in 204.
                var result = _webSitesTransaction.GetUrlRedirectionSettings(webDetails);
                if (result != null)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
                }
            }
            return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);
        }

        #endregion

        #region Access Permission
        /// <summary>
        /// Save access permission settings
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [ValidateModel]
        [Audit("Websites", "SaveAccessPermissionsSettings", "input.WebsiteId", "")]
        [Route("{websiteId:int:min(1)}/access-permissions")]
        [HttpPost]
        public HttpResponseMessage SaveAccessPermissionsSettings(int websiteId, AccessPermissionDto input)
        {
            var webDetails = GetWebsite(websiteId);
            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                // A refused access answer returns 409 before the permissions are saved.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }



                // A non-null result answers 200 with no body; the result's content is not sent
                // back.
                var result = _webSitesTransaction.SaveAccessPermissionsSettings(input, webDetails);

                if (result != null)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.OK);
                }
            }
            // Reached for a null result and for a missing or forbidden website.
            return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest);
        }

        /// <summary>
        /// Get access permission settings
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        [Route("{websiteId:int:min(1)}/access-permissions", Name = "GetAccessPermissionsSettings)")]
        [HttpGet]
        public HttpResponseMessage GetAccessPermissionsSettings(int websiteId)
        {
            var webDetails = GetWebsite(websiteId);
            if (webDetails != null)
            {
                // A null result answers 400 here, not 204 as in the redirection read.
                var result = _webSitesTransaction.GetAccessPermissionsSettings(webDetails);
                if (result != null)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
                }
            }

            return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest);
        }


        #endregion


        #region Error page

        /// <summary>
        /// Update custom errors
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Audit("Websites", "UpdateCustomErrors", "input.WebsiteId", "")]
        [HttpPost]
        [Route("{websiteId:int:min(1)}/custom-errors")]
        [ValidateModel]
        public HttpResponseMessage UpdateCustomErrors(int websiteId, CustomErrorDto input)
        {
            var webDetails = GetWebsite(websiteId);
            if (webDetails != null)
            {

                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);
                // The gate runs before the body is changed, so a 409 leaves the input untouched.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }


                // The route id and stored name replace the body's WebsiteId and WebsiteName.
                input.WebsiteId = websiteId;
                input.WebsiteName = websiteName;
                // result.IsSuccess is read without a null test; 200 on success, 400 otherwise,
                // each with the result.
                var result = _webSitesTransaction.UpdateCustomErrors(serverId, input);
                return ActionContext.Request.CreateResponse(result.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, result);
            }

            return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest);
        }

        /// <summary>
        /// Get custom errors list
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        [Route("{websiteId:int:min(1)}/custom-errors", Name = "GetCustomErrorsList)")]
        [HttpGet]
        public HttpResponseMessage GetCustomErrorsList(int websiteId)
        {
            var webDetails = GetWebsite(websiteId);
            if (webDetails != null)
            {
                // The list is returned with 200 whatever it holds.
                var result = _webSitesTransaction.GetCustomErrorsList(webDetails);
                return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
            }

            // A missing or forbidden website answers 400.
            return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest);
        }

        #endregion


        #region FTP User

        /// <summary>
        /// Add FTP USer
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [ValidateModel]
        [Audit("FtpUsers", "AddFtpUser", "", "input.DisplayName")]
        [Route("{websiteId:int:min(1)}/ftp-users")]
        [HttpPost]
        public HttpResponseMessage AddFtpUser(int websiteId, FtpUserDto input)
        {
            var webDetails = GetWebsite(websiteId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);




                // A refused access answer returns 409 before the FTP user is created.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                // The route id and ApiUserId overwrite the body's WebsiteId and ApiUserId.
                input.WebsiteId = websiteId;
                input.ApiUserId = ApiUserId;
                // result.IsSuccess is read without a null test; 201 on success, 400 otherwise.
                var result = _webSitesTransaction.AddFtpUser(input);

                return ActionContext.Request.CreateResponse(result.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, result);
            }

            return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest);
        }

        /// <summary>
        /// Get FTP user listing
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        [ValidateModel]
        [Route("{websiteId:int:min(1)}/ftp-users")]
        [HttpGet]
        public HttpResponseMessage ListAllFtpUsers(int websiteId, [FromUri]FtpUserSearchDto searchDto)
        {
            // A missing or forbidden website answers 404 before the search is touched.
            if (GetWebsite(websiteId) == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound);
            }
            // A null search is replaced by a new one so the website id can be set on it.
            searchDto = searchDto ?? new FtpUserSearchDto();
            // The route id overrides any WebsiteId in the query.
            searchDto.WebsiteId = websiteId;
            var result = _webSitesTransaction.ListAllFtpUsers(searchDto);
            return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
        }

        /// <summary>
        /// Get FTP user detail
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="ftpUserId"></param>
        /// <returns></returns>
        [Route("{websiteId:int:min(1)}/ftp-users/{ftpUserId:int:min(1)}")]
        [HttpGet]
        public HttpResponseMessage GetFtpUserDetail(int websiteId, int ftpUserId)
        {
            // GetFtpUser requires the FTP user to belong to this website and the website to be
            // within the caller's rights.
            var result = GetFtpUser(websiteId, ftpUserId);

            // Any failed condition answers 404 with a null body.
            return ActionContext.Request.CreateResponse(result == null ? HttpStatusCode.NotFound : HttpStatusCode.OK, result);
        }

        /// <summary>
        /// Update FTP user status
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="ftpUserId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Audit("FtpUser", "UpdateFtpUser", "", "")]
        [HttpPut]
        [ValidateModel]
        [Route("{websiteId:int:min(1)}/ftp-users/{ftpUserId:int:min(1)}/status")]
        public HttpResponseMessage UpdateFtpUserStatus(int websiteId, int ftpUserId, UpdateFtpUserStatusDto input)
        {
            var webDetails = GetWebsite(websiteId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                // A refused access answer returns 409 before the FTP user is loaded.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                // A user that does not exist or belongs to another website answers 404.
                var ftpUser = GetFtpUser(websiteId, ftpUserId);
                if (ftpUser == null)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound);
                }
                // Only IsDisabled is taken from the body; every other field comes from the stored
                // user.
                ftpUser.IsDisabled = input.IsDisabled;
                var result = _webSitesTransaction.UpdateFtpUserStatus(ftpUser);


                // A null result answers 500. Any non-null result gives 204, whatever its success
                // flag.
                if (result == null)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.InternalServerError);
                }

                return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);
            }


            return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest);
        }

        /// <summary>
        /// Update FTP user password
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="ftpUserId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Audit("FtpUser", "UpdateFtpUserPassword", "", "")]
        [ValidateModel]
        [HttpPut]
        [Route("{websiteId:int:min(1)}/ftp-users/{ftpUserId:int:min(1)}")]
        public HttpResponseMessage UpdateFtpUserPassword(int websiteId, int ftpUserId, UpdateFtpUserPasswordDto input)
        {
            // The route id is written into the body first, so the password change targets the user
            // in the route.
            input.FtpUserId = ftpUserId;

            var webDetails = GetWebsite(websiteId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                // A refused access answer returns 409 before the FTP user is checked.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                // The FTP user must belong to this website. Its record is used only for this
                // check; the body is what goes to the transaction.
                if (GetFtpUser(websiteId, ftpUserId) == null)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound);
                }
                var result = _webSitesTransaction.UpdateFtpUserPassword(input);


                // A null result answers 500; any other result gives 204.
                if (result == null)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.InternalServerError);
                }

                return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);

            }

            return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest);


        }

        /// <summary>
        /// Update ftp user permission
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="ftpUserId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Audit("FtpUser", "UpdateFtpUserPermission", "", "")]
        [HttpPut]
        [ValidateModel]
        [Route("{websiteId:int:min(1)}/ftp-users/{ftpUserId:int:min(1)}/permissions")]
        public HttpResponseMessage UpdateFtpUserPermission(int websiteId, int ftpUserId, UpdateFtpUserPermissionDto input)
        {
            var webDetails = GetWebsite(websiteId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);

                // A refused access answer returns 409 before the permissions change.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                // A user that does not exist or belongs to another website answers 404.
                var ftpUser = GetFtpUser(websiteId, ftpUserId);
                if (ftpUser == null)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound);
                }
                // The transaction gets the body, the stored FTP user and the stored website name.
                var result = _webSitesTransaction.UpdateFtpUserPermission(input, ftpUser, websiteName);
                // A null result answers 500, failure 400 with the result, and success 204.
                if (result == null)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.InternalServerError);
                }

                return result.IsSuccess ? ActionContext.Request.CreateResponse(HttpStatusCode.NoContent) : ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest, result);
            }

            return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest);
        }

        /// <summary>
        /// Delete FTP user
        /// </summary>
        /// <param name="ftpUserId"></param>
        /// <returns></returns>
        [Audit("FtpUser", "DeleteFtpUser", "ftpUserId", "")]
        [HttpDelete]
        [Route("{websiteId:int:min(1)}/ftp-users/{ftpUserId:int:min(1)}")]
        public HttpResponseMessage DeleteFtpUser(int websiteId, int ftpUserId)
        {
            var webDetails = GetWebsite(websiteId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);

                // A refused access answer returns 409 before the FTP user is loaded.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                // A user not on this website gives a null result without calling DeleteFtpUser, so
                // it ends in 500 rather than 404.
                var ftpUser = GetFtpUser(websiteId, ftpUserId);
                var result = ftpUser == null ? null : _webSitesTransaction.DeleteFtpUser(ApiUserId, ftpUser);

                if (result == null)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.InternalServerError);
                }

            }
            // A missing or forbidden website also ends here with 204.
            return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);
        }

        #endregion


        #region Scripting
        /// <summary>
        /// Gets the .net versions installed for the server
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        [Route("{websiteId:int:min(1)}/dotnetversions")]
        [HttpGet]
        public HttpResponseMessage GetDotNetInstalledVersions(int websiteId, [FromUri]string vdirName="") 
        {
            // vdirName defaults to "" when the query does not carry it.
            var webDetails = GetWebsite(websiteId);
            // Versions are read for the website's server, stored name and the given directory; a
            // missing or forbidden website gives null.
            var versions = webDetails == null ? null : _webSitesTransaction.GetDotNetInstalledVersions(webDetails.ServerId, webDetails.WebsiteName, vdirName);
            // Only a non-null, successful result answers 200. Everything else answers 404 with the
            // possibly null result.
            return Request.CreateResponse(versions != null && versions.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.NotFound, versions);
        }


        /// <summary>
        /// Update scripting
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="input"></param>
        /// <param name="scriptingType"></param>
        /// <returns></returns>
        [ValidateModel]
        [Audit("websites", "Scripting", "", "websiteId")]
        [HttpPut]
        [Route("{websiteId:int:min(1)}/scripting/{scriptingType}")]
        public HttpResponseMessage Scripting(int websiteId, ScriptingInputModel input, string scriptingType)
        {

            var webDetails = GetWebsite(websiteId);

            if (webDetails != null)
            {
                
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);



                // A refused access answer returns 409 before any scripting change.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                // Built from the route id, the stored name and pool, the body's directory, .NET
                // and PHP versions and enabled flag, and ApiUserId.
                var scripting = new ScriptingDto { WebsiteId = websiteId, WebsiteName = websiteName, ApplicationPoolName = webDetails.ApplicationPoolName, VirtualDirectoryName = input.VirtualDirectoryName,
                    ManagedRuntimeVersion = input.DotNetVersion, PHPVersion = input.PHPVersion, IsEnabled = input.IsEnabled, ApiUserId = ApiUserId };
                // IsEnabled chooses the call: true installs the scripting type named in the route,
                // false uninstalls it, with the same DTO either way.
                var result = input.IsEnabled ? _webSitesTransaction.InstallScripting(serverId, scripting, scriptingType)
                    : _webSitesTransaction.UnInstallScripting(serverId, scripting, scriptingType);
                // result.IsSuccess is read without a null test, and a failure answers 400 with the
                // result.
                if (!result.IsSuccess)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest, result);
                }
            }
            // Returned on success and also for a missing or forbidden website.
            return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);
        }

        #endregion


        #region Other server
        /// <summary>
        /// Recycle the application pool for the given website
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        [Audit("websites", "RecycleApplicationPool", "", "websiteId")]
        [Route("{websiteId:int:min(1)}/app-pools-recycle")]
        [HttpPut]
        public HttpResponseMessage RecycleWebsiteApplicationPool(int websiteId)
        {
            var webDetails = GetWebsite(websiteId);
            // The two-argument overload recycles by server and stored website name. It is not
            // called for a missing website.
            var result = webDetails == null ? null : _webSitesTransaction.RecycleApplicationPool(webDetails.ServerId, webDetails.WebsiteName);
            // The answer is 200 whatever happened.
            return ActionContext.Request.CreateResponse(HttpStatusCode.OK);
        }

        /// <summary>
        /// Restore default website.
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        [Audit("websites", "RestoreDefault", "", "websiteId")]
        [HttpPut]
        [Route("{websiteId:int:min(1)}/restore-default")]
        public HttpResponseMessage RestoreDefault(int websiteId)
        {
            var webDetails = GetWebsite(websiteId);
            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                // A refused access answer returns 409 before the restore.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                // The full stored record goes to RestoreDefault.
                var result = _webSitesTransaction.RestoreDefault(webDetails);


                // Only a non-null, successful result answers 200 with it. Failure, null and a
                // missing website all give 400 with no body.
                if (result != null && result.IsSuccess)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
                }
            }
            return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest);
        }

        /// <summary>
        /// Get the list of systemusers from the given website
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        [ValidateModel]
        [Route("{websiteId:int:min(1)}/system-users")]
        [HttpGet]
        public HttpResponseMessage GetSystemUsers(int websiteId)
        {

            var webDetails = GetWebsite(websiteId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                // The access gate runs before the read, so a refused answer returns 409 instead of
                // the list.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }


                // System users are listed from the stored record, and the result is returned with
                // 200.
                var result = _webSitesTransaction.ListSystemUsers(webDetails);
                return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
            }
            // A missing or forbidden website answers 400.
            return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest);
        }

        #endregion


        #region Cron job

        /// <summary>
        /// Add new cron job
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Audit("Websites", "AddCronJob", "websiteId", "")]
        [Route("{websiteId:int:min(1)}/cronjob")]
        [HttpPost]
        [ValidateModel]
        public HttpResponseMessage AddCronJob(int websiteId, CronJobDto input)
        {

            var webDetails = GetWebsite(websiteId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);



                // A refused access answer returns 409 before the cron job is added.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                // The route id and ApiUserId overwrite the body's WebsiteId and AddedBy.
                input.WebsiteId = websiteId;
                input.AddedBy = ApiUserId;
                // result.IsSuccess is read without a null test; 201 on success, 400 otherwise.
                var result = _webSitesTransaction.AddCronJob(input, webDetails);
                return ActionContext.Request.CreateResponse(result.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, result);
            }

            return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest);
        }

        /// <summary>
        /// Get all cron jobs
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        [Route("{websiteId:int:min(1)}/cronjob")]
        [HttpGet]
        public HttpResponseMessage GetAllCronJobs(int websiteId)
        {

            var webDetails = GetWebsite(websiteId);
            if (webDetails != null)
            {
                // Jobs are listed by the route id once the website has passed GetWebsite.
                var result = _webSitesTransaction.GetAllCronJobs(websiteId);
                return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
            }
            // A missing or forbidden website answers 400.
            return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest);
        }

        /// <summary>
        /// Delete cron job
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="cronJobId"></param>
        /// <returns></returns>
        [Audit("websites", "DeleteCronJob", "cronJobId", "")]
        [Route("{websiteId:int:min(1)}/cronjob/{cronJobId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteCronJob(int websiteId, int cronJobId)
        {
            var webDetails = GetWebsite(websiteId);
            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                // A refused access answer returns 409 before the job is loaded.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                // The job is loaded by id alone; whether it belongs to this website is checked on
                // the next line.
                var cronJob = _webSitesTransaction.GetCronJobDetails(cronJobId);
                // A job that is missing or belongs to another website yields null without
                // deleting, which ends in 400 below.
                var result = cronJob == null || cronJob.WebsiteId != websiteId ? null : _webSitesTransaction.DeleteCronJob(cronJob, webDetails);


                // Any non-null result answers 204.
                if (result != null)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);
                }
            }
            return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest);
        }

        /// <summary>
        /// Update cronjob
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="cronJobId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Audit("websites", "UpdateCronJob", "cronJobId", "")]
        [HttpPut]
        [ValidateModel]
        [Route("{websiteId:int:min(1)}/cronjob/{cronJobId:int:min(1)}")]
        public HttpResponseMessage UpdateCronJob(int websiteId, int cronJobId, CronJobDto input)
        {
            var webDetails = GetWebsite(websiteId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int serverId = webDetails.ServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                // A refused access answer returns 409 before the body is filled in.
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails?.ServerIp, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                // The route ids and ApiUserId, as ModifiedBy, replace the body's values.
                input.CronJobId = cronJobId;
                input.WebsiteId = websiteId;
                input.ModifiedBy = ApiUserId;
                // The stored job is read before the update so that its current command can travel
                // as OldCJCommand next to the new one.
                var cronJob = _webSitesTransaction.GetCronJobDetails(cronJobId);
                input.OldCJCommand = cronJob?.CJCommand;
                // The original AddedBy is carried over, or 0 when the job does not exist.
                input.AddedBy = cronJob?.AddedBy ?? 0;
                // cronJob?.WebsiteId is null for a missing job, which never equals websiteId. A
                // missing job and a job of another website therefore both give null and end in
                // 400.
                var result = cronJob?.WebsiteId != websiteId ? null : _webSitesTransaction.UpdateCronJob(input, webDetails);

                // Success answers 204 and failure 400 with the result.
                if (result != null)
                {
                    return result.IsSuccess ? ActionContext.Request.CreateResponse(HttpStatusCode.NoContent) : ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest, result);
                }
            }
            return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest);
        }

        /// <summary>
        /// Get cron job details
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="cronJobId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{websiteId:int:min(1)}/cronjob/{cronJobId:int:min(1)}", Name = "GetCronJobDetails)")]
        public HttpResponseMessage GetCronJobDetails(int websiteId, int cronJobId)
        {
            // A missing or forbidden website gives null without loading the job.
            var result = GetWebsite(websiteId) == null ? null : _webSitesTransaction.GetCronJobDetails(cronJobId);
            // The || short-circuits, so WebsiteId is only read on a non-null job. A missing
            // website, a missing job or a job of another website answers 404; otherwise 200.
            return ActionContext.Request.CreateResponse(result == null || result.WebsiteId != websiteId ? HttpStatusCode.NotFound : HttpStatusCode.OK, result);
        }

        #endregion

        #region Rights

        /// <summary>
        /// The website with this id when the caller has rights over its owner; null when there is
        /// none or the caller has no rights over it.
        /// </summary>
        private WebsiteDto GetWebsite(int websiteId)
        {
            // Each endpoint that takes a websiteId resolves it here, directly or through
            // GetFtpUser, so this is where per-website rights are applied.
            var website = _webSitesTransaction.GetWebsiteDetails(websiteId);
            // The rights check uses the stored OwnerId, not anything from the request.
            return website != null && ValidateConditionalOwnerId(website.OwnerId) ? website : null;
        }

        /// <summary>
        /// The FTP user with this id when it belongs to this website and the caller has rights
        /// over the website.
        /// </summary>
        private FtpUserDto GetFtpUser(int websiteId, int ftpUserId)
        {
            // The FTP user is loaded first. Because && short-circuits, the website check runs only
            // when the user belongs to the route's website.
            var ftpUser = _webSitesTransaction.GetFtpUserDetails(ftpUserId);
            // Endpoints that already called GetWebsite load the website a second time through this
            // call.
            return ftpUser != null && ftpUser.WebsiteId == websiteId && GetWebsite(websiteId) != null ? ftpUser : null;
        }

        /// <summary>
        /// Whether the caller may act for this owner: itself, or the host or reseller above it.
        /// </summary>
        private bool ValidateConditionalOwnerId(int ownerId)
        {
            // Trace: ApiUserId 0 gives false for any owner. With ApiUserId 7, owner 0 or 7 gives
            // true without calling ValidateRights, and owner 9 is true only if
            // ValidateRights(ConditionalApiUserId, 9) says so.
            return ApiUserId != 0 && (ownerId == 0 || ownerId == ApiUserId || _userPermTransaction.ValidateRights(ConditionalApiUserId, ownerId));
        }

        #endregion
    }
}
