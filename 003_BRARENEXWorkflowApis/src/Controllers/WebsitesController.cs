using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Helpers;
using BRARENEX.Workflow.Apis.Models.FtpUser;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Servers;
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
    [RoutePrefix("websites")]
    [ValidateRights]
    public class WebsitesController : BaseController
    {
        private readonly IWebsitesTransaction _webSitesTransaction;
        private readonly IUserPermissionsTransaction _userPermTransaction;
        private readonly IServersTransaction _serversTransaction;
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

            if (!ValidateConditionalOwnerId(websiteSearchDto.OwnerId))
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }

            #endregion

            var list = _webSitesTransaction.GetAllWebsites(websiteSearchDto, ConditionalApiUserId);



            int systemUserContext = 0, FtpUserContext = 0;

            if (list != null)
            {
                for (int i = 0; i < list.Result.Count; i++)
                {
                    if (list.Result[i].RestoreStatus)
                    {
                        systemUserContext = _webSitesTransaction.CheckSystemUser(ConditionalApiUserId, new SystemUserDto
                        {
                            Skip = 0,
                            Take = 1,
                            WebsiteId = list.Result[i].WebsiteId,                          
                            
                        });


                        FtpUserContext = _webSitesTransaction.CheckFtpUserCount(list.Result[i].WebsiteId, ConditionalApiUserId, new FtpUserSearchDto
                        {
                            Skip = 0,
                            Take = 1,

                        });


                        if (systemUserContext > 0 || FtpUserContext > 0)
                        {
                            list.Result[i].DisableRestore = "N";
                        }
                        else
                        {
                            list.Result[i].DisableRestore =  "Y";
                        }
                    }
                    else
                    {
                        list.Result[i].DisableRestore = "Y";
                    }
                }




            }


            if (list == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NotFound);
            }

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
            var roleLst = new List<int>();
            roleLst.Add((int)ServerRoles.CFS);
            var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, input.DestinationServerId, ConditionalApiUserId, roleLst);



            if (!string.IsNullOrWhiteSpace(input.AccountName))
            {
                input.AccountName = input.AccountName.Trim().ToLower().Replace(" ", "");



                //Validate duplicate IIS username/password in the datacenter
                var provisioningServerId = _providersTransaction.GetProviderServer((int)ProviderServices.Provisioning, ConditionalOwnerId, ConditionalApiUserId, null);


                if (provisioningServerId != null)
                {
                    if (cfsDetails != null && cfsDetails.WindowsUserName != null)
                    {
                        input.DataCenterIisApiUrl = cfsDetails.WindowsUserName.ToLower();
                    }
                    else
                    {
                        return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest, "Invalid CFS endpoint");
                    }

                    bool?
                    isDuplicateWindowsUser = _serversTransaction.IsDuplicateWindowsUserInDataCenter(input.AccountName.Trim().ToLower(),
                        input.DataCenterIisApiUrl, ConditionalApiUserId);


                    if (isDuplicateWindowsUser == null)
                    {
                        return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest, "Missing/Invalid datacenter" +
                                                                                               " IIS url");
                    }

                    if (isDuplicateWindowsUser == true)
                    {
                        return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                            "Windows username already exists in the datacenter");
                    }
                    else
                    {
                        input.PasswordSalt = HashHelper.GenerateSalt(StaticResources.SaltLength);
                        input.AccountPassword = HashHelper.GenerateBcryptHash(input.AccountPassword, input.PasswordSalt);
                    }
                }
            }





            var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(input.DestinationServerId, cfsDetails.Ipv4Address, "websites", input.WebsiteName, ConditionalApiUserId);

            if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                            "This website name already in use. Please use a different name." + isValidSiteNameAccess);
            }

            var result = _webSitesTransaction.AddWebsite(input, ConditionalApiUserId);

            if (result != null)
            {


                #region Provider Detail

                if (input.AutomationType == AutomationType.Lorravel.ToString() || input.AutomationType == AutomationType.AutoAndLorravel.ToString())
                {
                    bool sendmail = false;
                    var lorravelDbSettings = _customerSettingTransaction.GetAllCustomerSettings(result.Result.WebsiteId, CustomerSettingType.ResourceProfile.ToString(), ConditionalOwnerId, ConditionalApiUserId);
                    if (lorravelDbSettings == null)
                    {
                        lorravelDbSettings = _webSitesTransaction.GetResourceProfile(ConditionalApiUserId);
                        sendmail = true;
                    }

                    var serverProvider = _providersTransaction.GetProviderAccount((int)ProviderServices.Lorravel, ConditionalOwnerId, ConditionalApiUserId);

                    string url = serverProvider.ProviderUrl;
                    string userName = serverProvider.ProviderUsername;
                    string key = serverProvider.ProviderPassword;

                    var alteroServerHelper = new AlteroServerHelper(url, userName, key);
                    alteroServerHelper.AddWebsite(input.WebsiteName);

                    if (sendmail)
                    {
                        _emailHelperTransaction.SendLorravelEmail(lorravelDbSettings, input.WebsiteName, ConditionalOwnerId, ConditionalApiUserId);
                    }


                    string strServerRole = roleLst[0].ToString();

                    var dnsServerXmlData = _serversTransaction.GetConditionalServerRole(ConditionalOwnerId, ConditionalApiUserId, Convert.ToInt32(input.DestinationServerId), Convert.ToInt32(strServerRole));
                    if (dnsServerXmlData != null)
                    {
                        DnsServer dnsServer = (DnsServer)Utilities.CreateObjectFromXmlString(dnsServerXmlData.ServerDetail, (new DnsServer()).GetType());

                        var adRoles = dnsServer.ServerRole;
                        string AD = Convert.ToInt32(ServerRoles.AD).ToString();
                        var ADRoles = adRoles.Find(a => a.RoleId == AD);

                        if (ADRoles != null)
                        {
                            HttpResponseMessage httpResponse1 = new IISHelper.IISManagementService().GetDNSDetails(dnsServer.OwnerId.ToString(), dnsServer.APIUserId.ToString(), dnsServer.Ipv4Address, dnsServer.WindowsUserName, Utilities.ConvertBase64Decoding(dnsServer.WindowsPassword), input.WebsiteName);

                            if (httpResponse1 != null && httpResponse1.StatusCode == HttpStatusCode.NotFound)
                            {
                                HttpResponseMessage httpResponse2 = new IISHelper.IISManagementService().AddDNSCname(dnsServer.OwnerId.ToString(), dnsServer.APIUserId.ToString(), dnsServer.Ipv4Address, dnsServer.WindowsUserName, Utilities.ConvertBase64Decoding(dnsServer.WindowsPassword), input.WebsiteName, ".sitecloud.example");
                            }
                        }
                    }
                }
                #endregion
            }


            if (result == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.InternalServerError);
            }

            return ActionContext.Request.CreateResponse(HttpStatusCode.Created, result);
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
            var result = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);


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
            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);

            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                var result = _webSitesTransaction.DeleteWebsite(websiteId, ConditionalApiUserId);
            }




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
            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);

            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                var result = _webSitesTransaction.StartStopSite(websiteId, ConditionalApiUserId, "start");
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
            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);

            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;

                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);

                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                var result = _webSitesTransaction.StartStopSite(websiteId, ConditionalApiUserId, "stop");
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

            if (!ValidateConditionalOwnerId(websiteSearchDto.OwnerId))
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }

            #endregion


            var roleLst = new List<int>();
            roleLst.Add((int)ServerRoles.CFS);
            var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, websiteSearchDto.SourceServerId, ConditionalApiUserId, roleLst);


            var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(websiteSearchDto.SourceServerId, cfsDetails.Ipv4Address, "websites/", "", ConditionalApiUserId);

            if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                            "Disk access unavailable" + isValidSiteNameAccess);
            }

            HttpResponseMessage result = _webSitesTransaction.GetAllWindowsWebsites(websiteSearchDto, ConditionalOwnerId, ConditionalApiUserId);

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

            if (!ValidateConditionalOwnerId(websiteSearchDto.OwnerId))
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }

            #endregion

            HttpResponseMessage result = _webSitesTransaction.GetSystemWebsiteDetails(websiteSearchDto.SourceServerId, websiteSearchDto.DisplayName, ConditionalOwnerId, ConditionalApiUserId);


            if (result.StatusCode == HttpStatusCode.NotFound)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);
            }

            return result;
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
            var result = _webSitesTransaction.AddWebsite(input, ConditionalApiUserId);
            return ActionContext.Request.CreateResponse(HttpStatusCode.Created, result);
        }


        #region Website Transfer

        /// <summary>
        /// Transfer the website to the target server
        /// </summary>
        /// <param name="websiteId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [Audit("Websites", " ", "TransferWebsite", "websiteId")]
        [ValidateModel]
        [Route("{websiteId:int:min(1)}/transfer")]
        [HttpPut]
        public HttpResponseMessage TransferWebsite(int websiteId, TransferWebsiteDto input)
        {
            var source = _webSitesTransaction.WebsiteTransferBackup(websiteId, input);


            #region Delete SystemUser, FtpUser & resource

            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);

            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                var sysUserResult = _webSitesTransaction.DeleteSystemUser(webDetails);

                var FtpUserResult = _webSitesTransaction.DeleteFtpUsers(webDetails);

                //Backup post actions like delete the folder under the Migration folder.
                var webTransferResult = _webSitesTransaction.WebsiteTransferBackupPostActions(source);

                var result = _webSitesTransaction.DeleteWebsite(websiteId, ConditionalApiUserId);
            }




            return ActionContext.Request.CreateResponse(HttpStatusCode.OK);

            #endregion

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
            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);

            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }




                var result = _webSitesTransaction.EnableDisableStatistics(websiteId, ConditionalOwnerId, ConditionalApiUserId, "enable");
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
            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);

            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }


                var result = _webSitesTransaction.EnableDisableStatistics(websiteId, ConditionalOwnerId, ConditionalApiUserId, "disable");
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
            var statsXml = _webSitesTransaction.ViewStatistics(websiteId, ConditionalOwnerId, ConditionalApiUserId);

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
            var result = _webSitesTransaction.AddSharedSsl(input, ConditionalOwnerId, ConditionalApiUserId);


            return ActionContext.Request.CreateResponse(HttpStatusCode.Created);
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
            var result = _webSitesTransaction.DeleteSharedSsl(sslId, ConditionalApiUserId);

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
            var result = _webSitesTransaction.GetAllSharedSsls(ConditionalApiUserId);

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
            var result = _webSitesTransaction.AddDedicatedSsl(websiteId, input, ConditionalOwnerId, ConditionalApiUserId);



            return ActionContext.Request.CreateResponse(HttpStatusCode.Created);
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
            var result = _webSitesTransaction.GenerateCSR(websiteId, input, ConditionalOwnerId, ConditionalApiUserId);

            if (result == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
            else if (result == "Certificate exist already for this website") {

                return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest, "Dedicated ssl is already added for this website!");
            }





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
            var result = _webSitesTransaction.DeleteDedicatedSsl(websiteId, ConditionalApiUserId);

            return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);
        }


        private string GetSubjectAlternateNameExtention(string filePath, string fileName, string domain, int websiteId)
        {
            string altName = "DNS.1=" + domain;
            string altDomain = "";
            var parkedDomainsResult = _webSitesTransaction.GetAllParkedDomains(websiteId, ConditionalApiUserId);
            if (parkedDomainsResult != null && parkedDomainsResult.Result != null && parkedDomainsResult.Result.Count > 0)
            {
                altDomain = String.Concat(from p in parkedDomainsResult.Result
                                          select ",DNS." + (parkedDomainsResult.Result.IndexOf(p) + 2).ToString() + "=" + p.ParkedDomainName);

                altName = string.Concat(altName, ",", altDomain);
            }

            // Create config extenstion
            if (!System.IO.Directory.Exists(filePath)) System.IO.Directory.CreateDirectory(filePath);

            string certV3CsrConfig = StaticResources.OpenSSLCSRConf;
            certV3CsrConfig = certV3CsrConfig.Replace("%ALTSUBJECTNAME%", altName);

            string certV3CsrConfigFileName = filePath + fileName;

            System.IO.File.WriteAllText(certV3CsrConfigFileName, certV3CsrConfig);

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

            var result = _webSitesTransaction.UpdateIPAddress(websiteId, input, ConditionalOwnerId, ConditionalApiUserId);
            if (result == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
            else if (result == "Certificate exist already for this website")
            {

                return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest, "Dedicated ssl is already added for this website!");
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
            var result = _webSitesTransaction.EditWebsite(websiteId, input, ConditionalOwnerId, ConditionalApiUserId);

            if (result == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.InternalServerError);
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
            var result = _webSitesTransaction.AddParkedDomain(input, ConditionalApiUserId);
            if (result == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
            return ActionContext.Request.CreateResponse(HttpStatusCode.Created, result);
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
            var result = _webSitesTransaction.GetAllParkedDomains(websiteId, ConditionalApiUserId);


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

            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }


                var result = _webSitesTransaction.DeleteParkedDomain(parkedDomainId, ConditionalApiUserId);
            }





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
            var result = _webSitesTransaction.AddHostHeader(input, ConditionalApiUserId);
            if (result == null)
            {
                return ActionContext.Request.CreateResponse(HttpStatusCode.InternalServerError);
            }
            return ActionContext.Request.CreateResponse(HttpStatusCode.Created, result);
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
            var result = _webSitesTransaction.GetAllHostHeaders(websiteId, ConditionalApiUserId);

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
            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                var result = _webSitesTransaction.DeleteHostHeader(hostHeaderName, ConditionalApiUserId);
            }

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

            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);

                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                var result = _webSitesTransaction.AddVirtualDirectory(input, ConditionalApiUserId);



                if (result != null)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Created, result);
                }
            }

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
            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }


                var result = _webSitesTransaction.UpdateVirtualDirectory(input, ConditionalOwnerId, ConditionalApiUserId);



                if (result != null)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Created, result);
                }
            }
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
            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);

            if (webDetails != null)
            {
                if (webDetails.OSVersion != ((int)OSVersion.Windows2008).ToString())
                {
                    var iisVirtualDetails = _webSitesTransaction.GetVirtualDirectorDetailsFromIIS(webDetails, ConditionalOwnerId, ConditionalApiUserId);
                }
                var result = _webSitesTransaction.GetAllVirtualDirectories(websiteId, ConditionalApiUserId);
                return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
            }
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
            var result = _webSitesTransaction.GetVirtualDirectoryDetails(virtualDirectoryName, ConditionalApiUserId);
            return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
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
            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);

                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                var result = _webSitesTransaction.DeleteVirtualDirectories(virtualDirectoryName, ConditionalOwnerId, ConditionalApiUserId);



                if (result != null && !string.IsNullOrWhiteSpace(result.Result))
                {
                    if (result.Result == "Success")
                    {
                        return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);
                    }

                    return ActionContext.Request.CreateResponse(HttpStatusCode.BadRequest, result.Result);
                }
            }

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

            var result = _webSitesTransaction.ChangeSysUserPassword(input, ConditionalApiUserId);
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

            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }


                var result = _webSitesTransaction.GetApplicationPool(webDetails, ConditionalApiUserId);
                return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
            }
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
            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);

            if (webDetails != null)
            {

                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }


                var result = _webSitesTransaction.GetApplicationPoolDetails(webDetails, appPoolName, ConditionalApiUserId);
                return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
            }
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

            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }


                _webSitesTransaction.UpdateApplicationPoolDetails(input, ConditionalApiUserId);
                return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);
            }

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
            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);
            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }


                _webSitesTransaction.RecycleApplicationPool(webDetails, appPoolName, ConditionalApiUserId);
                return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);
            }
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
            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);
            if (webDetails != null)
            {
                var result = _webSitesTransaction.GetApplicationPoolProcessInfoDetails(webDetails, appPoolName, ConditionalApiUserId);
                return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
            }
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
            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);
            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                var xmlString = _webSitesTransaction.SaveUrlRedirectionSettings(webDetails, input, ConditionalApiUserId);
                return ActionContext.Request.CreateResponse(HttpStatusCode.OK, xmlString);
            }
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
            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);
            if (webDetails != null)
            {
                var result = _webSitesTransaction.GetUrlRedirectionSettings(webDetails, ConditionalApiUserId);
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
            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);
            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }



                var result = _webSitesTransaction.SaveAccessPermissionsSettings(webDetails, input, ConditionalApiUserId);

                if (result != null)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.OK);
                }
            }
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
            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);
            if (webDetails != null)
            {
                var result = _webSitesTransaction.GetAccessPermissionsSettings(webDetails, ConditionalApiUserId);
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
            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);
            if (webDetails != null)
            {

                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);
                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }


                var result = _webSitesTransaction.UpdateCustomErrors(webDetails, input, ConditionalApiUserId);
                return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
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
            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);
            if (webDetails != null)
            {
                var result = _webSitesTransaction.GetCustomErrorsList(webDetails, ConditionalApiUserId);
                return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
            }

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
            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);




                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                var result = _webSitesTransaction.AddFtpUser(input, ConditionalApiUserId);

                return ActionContext.Request.CreateResponse(HttpStatusCode.Created, result);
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
            var result = _webSitesTransaction.ListAllFtpUsers(websiteId, ConditionalApiUserId, searchDto);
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
            var result = _webSitesTransaction.GetFtpUserDetail(ftpUserId, ConditionalOwnerId, ConditionalApiUserId);

            return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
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
            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                var result = _webSitesTransaction.UpdateFtpUserStatus(ftpUserId, input, ConditionalOwnerId, ConditionalApiUserId);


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
            input.WebsiteId = websiteId;

            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                var result = _webSitesTransaction.UpdateFtpUserPassword(ftpUserId, input, ConditionalOwnerId, ConditionalApiUserId);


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
            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);

                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                var result = _webSitesTransaction.UpdateFtpUserPermission(ftpUserId, input, ConditionalOwnerId, ConditionalApiUserId);
                if (result == null)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.InternalServerError);
                }

                return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);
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
        public HttpResponseMessage DeleteFtpUser(int ftpUserId)
        {
            var webDetails = _webSitesTransaction.GetWebsiteDetails(ftpUserId, ConditionalApiUserId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);

                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                var result = _webSitesTransaction.DeleteFtpUser(ftpUserId, ConditionalOwnerId, ConditionalApiUserId);

                if (result == null)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.InternalServerError);
                }

            }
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
            var versions = _webSitesTransaction.GetDotNetInstalledVersions(websiteId,vdirName);
            return Request.CreateResponse(HttpStatusCode.OK, versions);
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

            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);

            if (webDetails != null)
            {
                
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);



                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                var result = _webSitesTransaction.Scripting(websiteId, input, webDetails, scriptingType, ConditionalApiUserId);
            }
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
            var result = _webSitesTransaction.RecycleWebsiteApplicationPool(websiteId, ConditionalApiUserId);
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
            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);
            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                var result = _webSitesTransaction.RestoreDefault(webDetails, ConditionalApiUserId);


                if (result != null && result.Count > 0)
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

            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }


                var result = _webSitesTransaction.GetSystemUsers(webDetails, ConditionalApiUserId);
                return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
            }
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

            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);



                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                var result = _webSitesTransaction.AddCronJob(input, ConditionalApiUserId);
                return ActionContext.Request.CreateResponse(HttpStatusCode.Created, result);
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

            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);
            if (webDetails != null)
            {
                var result = _webSitesTransaction.GetAllCronJobs(websiteId, ConditionalOwnerId, ConditionalApiUserId);
                return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
            }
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
            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);
            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                var result = _webSitesTransaction.DeleteCronJob(cronJobId, ConditionalOwnerId, ConditionalApiUserId);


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
            var webDetails = _webSitesTransaction.GetWebsiteDetails(websiteId, ConditionalApiUserId);


            if (webDetails != null)
            {
                var websiteName = webDetails.WebsiteName;
                int? serverId = webDetails.DestinationServerId;
                var roleLst = new List<int>();
                roleLst.Add((int)ServerRoles.CFS);
                var cfsDetails = _serversTransaction.GetServer(ConditionalOwnerId, serverId, ConditionalApiUserId, roleLst);


                var isValidSiteNameAccess = _serversTransaction.ValidateSiteAccess(serverId, cfsDetails.Ipv4Address, "websites", websiteName, ConditionalApiUserId);

                if (isValidSiteNameAccess != null && isValidSiteNameAccess != 200 && isValidSiteNameAccess != 404)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.Conflict,
                                "This website name already in use. Please use a different name." + isValidSiteNameAccess);
                }

                var result = _webSitesTransaction.UpdateCronJob(input, ConditionalApiUserId);

                if (result != null)
                {
                    return ActionContext.Request.CreateResponse(HttpStatusCode.NoContent);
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
            var result = _webSitesTransaction.GetCronJobDetails(cronJobId, ConditionalOwnerId, ConditionalApiUserId);
            return ActionContext.Request.CreateResponse(HttpStatusCode.OK, result);
        }

        #endregion
    }
}
