/*
 * Manages hosted websites across two stores that must agree: the web server for a given server id,
 * reached through the endpoint that WebServer resolves, and database rows for websites, host
 * headers, parked domains, shared SSL folders and FTP users, reached through a UnitOfWorkScope
 * opened for each operation. Creating and removing sites, headers, FTP users and stats usually
 * calls the web server first and writes rows only after it reports success, so a refused server
 * step leaves the rows as they were. Settings edits read the server's current site, pool or
 * directory record, change only the requested fields and send the whole record back. Shared
 * helpers at the end normalize names, check bindings, build folder paths and turn endpoint replies
 * into StatusDto results.
 */
using System;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.Common.Provisioning.Dtos.FtpServer;
using BRARENEX.Workflow.Apis.Resources;
using System.Collections.Generic;
using System.Dynamic;
using AutoMapper;
using BRARENEX.Common;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.DAL.Core.Interfaces;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Models.FtpUser;
using BRARENEX.Workflow.Apis.Models.SystemUser;
using BRARENEX.Workflow.Apis.Models.License;
using BRARENEX.Workflow.Apis.Models.MailDomain;
using BRARENEX.Workflow.Apis.Models.Plan;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Website;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.WebServer;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class WebsitesTransaction : ServicesBaseTransaction, IWebsitesTransaction
    {
        #region Constructor

        #region Transactions

        /// <summary>
        /// The dependencies below are exposed as settable properties rather than constructor
        /// arguments; the endpoints are made from the container's transaction on first use unless
        /// something assigns them, the others stay null until assigned.
        /// </summary>
        private ILicenseTransaction _License;
        public ILicenseTransaction License
        {
            get { return _License; }
            set { _License = value; }
        }

        private IServersTransaction _ServersTransaction;
        public IServersTransaction ServersTransaction
        {
            get { return _ServersTransaction; }
            set { _ServersTransaction = value; }
        }

        private IErrorLogTransaction _ErrorLog;
        public IErrorLogTransaction ErrorLog
        {
            get { return _ErrorLog; }
            set { _ErrorLog = value; }
        }

        private IDatabasesTransaction _Database;
        public IDatabasesTransaction Database
        {
            get { return _Database; }
            set { _Database = value; }
        }

        private IDnsTransaction _DnsTransaction;
        public IDnsTransaction DnsTransaction
        {
            get { return _DnsTransaction; }
            set { _DnsTransaction = value; }
        }

        private IMailDomainTransaction _MailTransaction;
        public IMailDomainTransaction MailTransaction
        {
            get { return _MailTransaction; }
            set { _MailTransaction = value; }
        }

        private IEmailHelperTransaction _EmailHelperTransaction;
        public IEmailHelperTransaction EmailHelperTransaction
        {
            get { return _EmailHelperTransaction; }
            set { _EmailHelperTransaction=value; }
        }

        private IEndpointsTransaction _Endpoints;
        public IEndpointsTransaction Endpoints
        {
            // The value is cached in _Endpoints after the first read, so later reads reuse the
            // same object; assigning null clears the cache, and the next read resolves it again
            // through ResolveType.
            get { return _Endpoints ?? (_Endpoints = ResolveType<IEndpointsTransaction>()); }
            set { _Endpoints = value; }
        }

        private Country GetCountryById(int countryId)
        {
            return null;

        }



        #endregion

        #endregion

        #region Website

        #region CreateWebsite

        /// <summary>
        /// Create Website
        /// </summary>
        /// <param name="websiteDto"></param>
        /// <param name="serverRoleDetails"></param>
        /// <returns></returns>
        public WebsiteDto CreateWebsite(WebsiteDto websiteDto, ServerRoleDto serverRoleDetails)
        {
            // Both arguments are checked before anything reaches the web server or the database,
            // so a missing argument throws instead of returning a failed dto.
            if (websiteDto == null) throw new ArgumentNullException(nameof(websiteDto));
            if (serverRoleDetails == null) throw new ArgumentNullException(nameof(serverRoleDetails));

            // The name is trimmed and lower-cased before any check or use, so " Example.COM "
            // becomes "example.com"; a null name becomes empty and then fails the host name check
            // below.
            var websiteName = (websiteDto.WebsiteName ?? string.Empty).Trim().ToLowerInvariant();
            // Validation runs on the normalized name, so upper-case letters and surrounding spaces
            // in the caller's input never cause a rejection.
            if (!IsValidHostName(websiteName))
            {
                return Failed(websiteDto, WebsiteMessages.WebsiteNameInvalid);
            }

            using (var scope = new UnitOfWorkScope())
            {
                var websites = scope.Repository<Website>();
                // The name must be free both as a website name and as any host header name,
                // because the new site also claims its own name and its www form as host headers
                // further down.
                if (websites.FirstOrDefault(w => string.Equals(w.WebsiteName, websiteName, StringComparison.OrdinalIgnoreCase)) != null
                    || scope.Repository<HostHeader>().FirstOrDefault(h => string.Equals(h.HostHeaderName, websiteName, StringComparison.OrdinalIgnoreCase)) != null)
                {
                    return Failed(websiteDto, string.Format(WebsiteMessages.WebsiteNameTaken, websiteName));
                }

                // The owner's plan must hold one website more than the owner already has; the host is not bound by a quota.
                var held = websites.Where(w => w.OwnerId == websiteDto.OwnerId).Count();
                // The quota asks whether the owner may hold one more website than they already
                // have: an owner with 3 websites is checked against "4". A missing user has a null
                // RoleId, which does not equal HostRoleId, so such an owner is still checked. The
                // quota check gets a UnitOfWork built on this same scope.
                if (scope.Repository<User>().GetById(websiteDto.OwnerId)?.RoleId != HostRoleId && !IsQuotaOk(new UnitOfWork(scope), websiteDto.OwnerId, ResourceWebsites, (held + 1).ToString(), websiteDto.ApiUserId))
                {
                    return Failed(websiteDto, WebsiteMessages.WebsiteQuotaExceeded);
                }

                // With no web role settings the webspace is empty, and CombinePath then returns
                // the bare site name as the root folder.
                var webspace = serverRoleDetails.WebRoleSettings?.Webspace ?? string.Empty;
                websiteDto.WebsiteName = websiteName;
                websiteDto.ServerId = serverRoleDetails.ServerId;
                websiteDto.ServerRoleId = serverRoleDetails.ServerRoleId;
                websiteDto.ServerIp = serverRoleDetails.ServerIp;
                websiteDto.ServerType = serverRoleDetails.WebRoleSettings?.SelectedWebServerType;
                // The folders are derived from the webspace: with webspace "D:\Sites" and name
                // "example.com" the root is "D:\Sites\example.com", the www folder
                // "D:\Sites\example.com\wwwroot" and the log folder "D:\Sites\example.com\logs".
                websiteDto.RootFolderPath = CombinePath(webspace, websiteName);
                websiteDto.WwwFolder = CombinePath(websiteDto.RootFolderPath, "wwwroot");
                websiteDto.LogFolder = CombinePath(websiteDto.RootFolderPath, "logs");
                // A caller-supplied application pool name is kept; otherwise the pool takes the
                // site's normalized name.
                websiteDto.ApplicationPoolName = string.IsNullOrEmpty(websiteDto.ApplicationPoolName) ? websiteName : websiteDto.ApplicationPoolName;
                // The defaults "*" and port 80 are filled in before ValidateBinding, which would
                // reject an empty address or a port of 0.
                if (string.IsNullOrEmpty(websiteDto.IpAddress)) websiteDto.IpAddress = "*";
                if (websiteDto.Port == 0) websiteDto.Port = 80;
                // Port is cast to int for the check; a value above 65535 fails here with the port
                // message.
                var bindingError = ValidateBinding(websiteDto.IpAddress, (int)websiteDto.Port);
                if (bindingError != null)
                {
                    return Failed(websiteDto, bindingError);
                }

                {
                    // The site is made on the web server before any row is written, so a refusal
                    // returns with the database untouched.
                    var webServer = WebServer(websiteDto.ServerId);
                    var created = webServer.CreateWebsite(ToPDto(websiteDto));
                    if (created == null || !created.IsSucceed)
                    {
                        // When the server gives no reply at all, the generic not-created message
                        // is used instead of the server's own text.
                        return Failed(websiteDto, created?.StatusMessage ?? WebsiteMessages.WebsiteNotCreated);
                    }
                    // The site answers to its own name, with and without www.
                    foreach (var name in new[] { websiteName, "www." + websiteName })
                    {
                        webServer.AddHostHeader(new HostHeaderPDto { WebsiteName = websiteName, HostHeaderName = name, IpAddress = websiteDto.IpAddress, Port = (int)websiteDto.Port });
                    }
                }

                // The status is recorded as "Started" directly, without asking the server for the
                // site's state.
                websiteDto.Status = "Started";
                // A new site has no certificate of its own yet.
                websiteDto.IsDedicatedSslEnabled = false;
                // Both dates are in UTC; the expiry is one year after the moment of creation.
                websiteDto.DateAdded = DateTime.UtcNow;
                websiteDto.ExpiryDate = DateTime.UtcNow.AddYears(1);
                // The host header rows below take their WebsiteId from the entity that Insert
                // returned.
                var entity = websites.Insert(AutoMapper.Mapper.Map<Website>(websiteDto));
                entity.AddedBy = websiteDto.ApiUserId;
                websites.Update(entity);
                foreach (var name in new[] { websiteName, "www." + websiteName })
                {
                    // One row is written for each of the two names that were bound on the server,
                    // with the same address and port.
                    scope.Repository<HostHeader>().Insert(new HostHeader { WebsiteId = entity.WebsiteId, HostHeaderName = name, IpAddress = websiteDto.IpAddress, Port = (int)websiteDto.Port });
                }
                // A single commit saves the website row together with both host header rows.
                scope.Commit();

                // The dto is returned to the caller carrying the stored id and every derived path
                // and default filled in above.
                websiteDto.WebsiteId = entity.WebsiteId;
                websiteDto.IsSuccess = true;
                websiteDto.Message = WebsiteMessages.WebsiteCreated;
                return websiteDto;
            }
        }

        private AnonymousUserExistenceDto CheckAnonymousUserExistence(string userName, IWebServerEndpoint serviceEndpoint)
        {

            return null;

        }

        private AnonymousUserPDto AddAnonymousUsertoAD(string rbxServerPath, string isExistingUser, string serverRoleName, IWebServerEndpoint serviceEndpoint)
        {

            return null;

        }

        /// <summary>
        /// Change System User Password
        /// </summary>
        /// <param name="sysUserInfo"></param>
        /// <returns></returns>
        public StatusDto ChangeSysUserPassword(SysUserChangePasswordDto sysUserInfo)
        {
            return null;
        }

        private StatusDto UpdateSysUserPassword(int serverId, string websiteReference, string newPassword, string serverRoleFolderPath, IUnitOfWork uow)
        {
            return null;
        }
        #endregion

        #region ListWebsites

        /// <summary>
        /// List Websites
        /// </summary>
        /// <param name="websiteSearch"></param>
        /// <returns></returns>
        public WebsitesDto ListWebsites(WebsiteSearchDto websiteSearch)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // AsEnumerable makes every following filter, sort and page step run in memory over
                // all website rows.
                var query = scope.Repository<Website>().GetAll().AsEnumerable();
                // An owner or server id of 0 or less means no filter on that field.
                if (websiteSearch.OwnerId > 0) query = query.Where(w => w.OwnerId == websiteSearch.OwnerId);
                if (websiteSearch.ServerId > 0) query = query.Where(w => w.ServerId == websiteSearch.ServerId);
                if (!string.IsNullOrWhiteSpace(websiteSearch.WebsiteName))
                {
                    // The search name is trimmed; ExactNameMatch asks for a whole-name match,
                    // otherwise any website whose name contains the text matches, both ignoring
                    // case.
                    query = websiteSearch.ExactNameMatch
                        ? query.Where(w => string.Equals(w.WebsiteName, websiteSearch.WebsiteName.Trim(), StringComparison.OrdinalIgnoreCase))
                        : query.Where(w => w.WebsiteName.IndexOf(websiteSearch.WebsiteName.Trim(), StringComparison.OrdinalIgnoreCase) >= 0);
                }
                // Sorting by name before paging keeps pages in a stable order from one request to
                // the next.
                var all = query.OrderBy(w => w.WebsiteName).ToList();
                // Paging skips (page - 1) * size rows: page 3 with size 10 skips 20 and takes 10.
                // A page of 0 or less is treated as page 1, and a page size of 0 or less returns
                // every match.
                var page = websiteSearch.PageSize > 0
                    ? all.Skip(Math.Max(websiteSearch.CurrentPage - 1, 0) * websiteSearch.PageSize).Take(websiteSearch.PageSize)
                    : all;
                // TotalRecords counts all matches before paging, so a caller can work out the
                // number of pages.
                return new WebsitesDto
                {
                    Websites = page.Select(w => AutoMapper.Mapper.Map<WebsiteDto>(w)).ToList(),
                    TotalRecords = all.Count,
                    IsSuccess = true
                };
            }
        }
        #endregion

        #region GetWebsiteDetails

        /// <summary>
        /// Get Website Details
        /// </summary>
        /// <param name="websiteId"></param>
        /// <returns></returns>
        public WebsiteDto GetWebsiteDetails(int websiteId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // Reads only the database row; a missing id gives null rather than a failed dto.
                var website = scope.Repository<Website>().GetById(websiteId);
                return website == null ? null : AutoMapper.Mapper.Map<WebsiteDto>(website);
            }
        }

        #endregion

        #region GetIISSiteInfo

        /// <summary>
        /// Get IIS Site Info.
        /// </summary>
        /// <param name="websiteDto"></param>
        /// <returns></returns>
        public WebsiteDto GetIisSiteInfo(WebsiteDto websiteDto, IWebServerEndpoint serviceEndpoint = null)
        {
            // A caller may pass an endpoint it already holds; otherwise the one for the site's
            // server is resolved.
            var webServer = serviceEndpoint ?? WebServer(websiteDto.ServerId);
            var info = webServer.GetSiteInfo(new WebsitePDto { WebsiteName = websiteDto.WebsiteName });
            // No reply from the server means the site is not there, and the dto comes back failed
            // with the site name in the message.
            if (info == null)
            {
                return Failed(websiteDto, string.Format(WebsiteMessages.WebsiteNotOnServer, websiteDto.WebsiteName));
            }
            // The server's live settings are written into the caller's dto itself, which is also
            // the object returned.
            websiteDto.WebsiteState = info.State;
            websiteDto.ApplicationPoolName = info.ApplicationPoolName;
            websiteDto.HttpRedirect = info.HttpRedirect;
            websiteDto.RedirectExactUrl = info.RedirectExactUrl;
            websiteDto.RedirectChildOnly = info.RedirectChildOnly;
            websiteDto.RedirectPermanent = info.RedirectPermanent;
            websiteDto.DefaultDocuments = info.DefaultDocuments;
            websiteDto.DefaultDocEnabled = info.DefaultDocEnabled;
            websiteDto.DirectoryBrowsing = info.DirectoryBrowsing;
            websiteDto.ReadPermission = info.ReadPermission;
            websiteDto.WritePermission = info.WritePermission;
            websiteDto.ScriptPermission = info.ScriptPermission;
            websiteDto.ExecPermission = info.ExecPermission;
            websiteDto.AllowAnonymous = info.AllowAnonymous;
            websiteDto.IntegratedAuthentication = info.IntegratedAuthentication;
            websiteDto.IsSuccess = true;
            return websiteDto;
        }
        #endregion


        #region DeleteWebsite

        /// <summary>
        /// Delete Website
        /// </summary>
        /// <param name="websiteDetails"></param>
        /// <returns></returns>
        public StatusDto DeleteWebsite(WebsiteDto websiteDetails, int apiUserId)
        {
            var status = new StatusDto();
            // The site is removed from the web server first; database rows are only touched after
            // that succeeds.
            var deleted = WebServer(websiteDetails.ServerId).DeleteWebsite(new WebsitePDto { WebsiteName = websiteDetails.WebsiteName });
            if (deleted == null || !deleted.IsSucceed)
            {
                // The server's own message is preferred; with no reply the not-on-server message
                // is used.
                status.Message = deleted?.StatusMessage ?? string.Format(WebsiteMessages.WebsiteNotOnServer, websiteDetails.WebsiteName);
                return status;
            }
            // The child rows that point at the website through websiteid are removed before the
            // website row itself, and all six deletes are saved by one commit.
            using (var scope = new UnitOfWorkScope())
            {
                // The website's own records go with it.
                scope.Execute(@"DELETE FROM ""hostheader"" WHERE ""websiteid"" = @id; DELETE FROM ""parkeddomain"" WHERE ""websiteid"" = @id;
                    DELETE FROM ""ssl"" WHERE ""websiteid"" = @id; DELETE FROM ""ftpuser"" WHERE ""websiteid"" = @id;
                    DELETE FROM ""cronjob"" WHERE ""websiteid"" = @id; DELETE FROM ""website"" WHERE ""websiteid"" = @id", new { id = websiteDetails.WebsiteId });
                scope.Commit();
            }
            status.IsSuccess = true;
            status.Message = WebsiteMessages.WebsiteDeleted;
            return status;
        }
        #endregion

        #region UpdateIisSiteInfo

        public StatusDto UpdateIisSiteInfo(WebsiteDto websiteDto)
        {
            // The whole dto is mapped and sent, so every setting it carries reaches the server in
            // one call; no database row changes here.
            return ToStatus(WebServer(websiteDto.ServerId).SetSiteInfo(ToPDto(websiteDto)));
        }

        /// <summary>
        /// siteState is passed by ref, so callers should expect it may be rewritten in place.
        /// action defaults to an empty string (start; "stop" stops) and serviceEndpoint to the
        /// server's own; the state the server then reports is written to the website's row.
        /// </summary>
        private StatusDto ChangeSiteState(int serverId, string websiteName, ref string siteState, IWebServerEndpoint serviceEndpoint = null, string action = "")
        {
            // The optional endpoint lets a caller reuse one it already holds instead of resolving
            // it by server id.
            var webServer = serviceEndpoint ?? WebServer(serverId);
            var site = new WebsitePDto { WebsiteName = websiteName };
            // Only the exact text "stop" stops the site; "start", an empty string or any other
            // value starts it.
            var status = ToStatus(action == "stop" ? webServer.StopSite(site) : webServer.StartSite(site));
            if (status.IsSuccess)
            {
                // After success the state is read back from the server rather than assumed; with
                // no reply the state becomes null.
                siteState = webServer.GetSiteStatus(new WebsiteStatePDto { WebsiteName = websiteName })?.State;
                using (var scope = new UnitOfWorkScope())
                {
                    // The row is matched by website name, not by id, and gets whatever state the
                    // server reported.
                    scope.Execute(@"UPDATE ""website"" SET ""status"" = @state WHERE ""websitename"" = @name", new { state = siteState, name = websiteName });
                    scope.Commit();
                }
            }
            return status;
        }

        /// <summary>
        /// Starts the site on its web server, as StopSite stops it.
        /// </summary>
        public StatusDto StartSite(WebsiteDto websiteDetails)
        {
            // ChangeSiteState writes the reported state into this local copy; websiteDetails
            // itself keeps its old WebsiteState.
            var state = websiteDetails.WebsiteState;
            // "start" is not "stop", so ChangeSiteState calls StartSite on the endpoint.
            return ChangeSiteState(websiteDetails.ServerId, websiteDetails.WebsiteName, ref state, null, "start");
        }

        public StatusDto StopSite(WebsiteDto websiteDetails)
        {
            var state = websiteDetails.WebsiteState;
            return ChangeSiteState(websiteDetails.ServerId, websiteDetails.WebsiteName, ref state, null, "stop");
        }

        #endregion


        #region EditWebsite
        /// <summary>
        /// Edit Website
        /// </summary>
        /// <param name="input"></param>
        /// <param name="websiteDetails"></param>
        /// <param name="serverRoleDetails"></param>
        /// <returns></returns>
        public WebsiteDto EditWebsite(WebsiteUpdateDto input, WebsiteDto websiteDetails, ServerRoleDto serverRoleDetails)
        {
            // The address moves only when a new, non-empty address differs from the current one;
            // otherwise the binding is left alone.
            if (!string.IsNullOrEmpty(input.IpAddress) && input.IpAddress != websiteDetails.IpAddress)
            {
                // The new address is checked with port 80, whatever port the site actually uses.
                var bindingError = ValidateBinding(input.IpAddress, 80);
                if (bindingError != null)
                {
                    return Failed(websiteDetails, bindingError);
                }
                // The old address is kept in OldIpAdderss before the dto switches to the new one.
                websiteDetails.OldIpAdderss = websiteDetails.IpAddress;
                websiteDetails.IpAddress = input.IpAddress;
                // UpdateIPAddress rebinds the server's host headers and rewrites the address rows;
                // if it fails, none of the other settings below are saved.
                var moved = UpdateIPAddress(websiteDetails);
                if (!moved.IsSuccess)
                {
                    return Failed(websiteDetails, moved.Message);
                }
            }
            using (var scope = new UnitOfWorkScope())
            {
                // The remaining settings go straight to the database row; the web server is not
                // called for them.
                var website = scope.Repository<Website>().GetById(websiteDetails.WebsiteId);
                website.IsNameBased = input.IsNameBased;
                // Turning PHP off clears the stored version, so a later read shows no PHP version
                // at all.
                website.PHPVersion = input.PhpEnabled ? input.PHPVersion : null;
                website.PerlEnabled = input.PerlEnabled;
                website.ColdFusionEnabled = input.ColdFusionEnabled;
                website.StatsEnabled = input.StatsEnabled;
                website.IpAddress = websiteDetails.IpAddress;
                // A CResourceId of 0 or less keeps the stored value.
                if (input.CResourceId > 0) website.CResourceId = input.CResourceId;
                scope.Repository<Website>().Update(website);
                scope.Commit();
                // The result is mapped from the saved entity, not from the input, so it shows what
                // is stored.
                var result = AutoMapper.Mapper.Map<WebsiteDto>(website);
                result.IsSuccess = true;
                result.Message = WebsiteMessages.WebsiteUpdated;
                return result;
            }
        }

        #endregion

        #region UpdateWebsiteIpAddress

        /// <summary>
        /// Update IP Address for Website
        /// </summary>
        /// <param name="websiteDto"></param>
        /// <returns></returns>
        public StatusDto UpdateIPAddress(WebsiteDto websiteDto)
        {
            // The address is checked again here because this method can be called on its own, not
            // only from EditWebsite.
            var bindingError = ValidateBinding(websiteDto.IpAddress, 80);
            if (bindingError != null)
            {
                return new StatusDto { Message = bindingError };
            }
            var webServer = WebServer(websiteDto.ServerId);
            // The host headers are taken from the web server, not from the database; with no reply
            // the list is empty and only the rows change.
            var headers = webServer.GetHostHeaders(new HostHeaderPDto { WebsiteName = websiteDto.WebsiteName })?.HostHeaders ?? new List<HostHeaderPDto>();
            foreach (var header in headers)
            {
                // Each header is removed and then added back with the new address, keeping its
                // name and port.
                webServer.RemoveHostHeader(header);
                header.IpAddress = websiteDto.IpAddress;
                var added = webServer.AddHostHeader(header);
                // The loop stops at the first header that cannot be added back; headers already
                // moved stay on the new address, and the database rows are not updated.
                if (added == null || !added.IsSucceed)
                {
                    return ToStatus(added);
                }
            }
            using (var scope = new UnitOfWorkScope())
            {
                // One statement moves both the host header rows and the website row to the new
                // address.
                scope.Execute(@"UPDATE ""hostheader"" SET ""ipaddress"" = @ip WHERE ""websiteid"" = @id; UPDATE ""website"" SET ""ipaddress"" = @ip WHERE ""websiteid"" = @id",
                    new { ip = websiteDto.IpAddress, id = websiteDto.WebsiteId });
                scope.Commit();
            }
            return new StatusDto { IsSuccess = true, Message = WebsiteMessages.WebsiteUpdated };
        }

        #endregion



        #region RestoreDefault
        /// <summary>
        /// Restore IIS Default
        /// </summary>
        /// <returns></returns>
        public StatusDto RestoreDefault(WebsiteDto websiteDto)
        {
            // The site is named to the server, which restores its defaults; no database row
            // changes.
            return ToStatus(WebServer(websiteDto.ServerId).RestoreDefault(new WebsitePDto { WebsiteName = websiteDto.WebsiteName }));
        }
        #endregion

        #region Import/Get system websites details

        /// <summary>
        /// Get All websites existing on server
        /// </summary>
        /// <param name="websiteSearch"></param>
        /// <returns></returns>
        public ServerWebsitesDto GetAllSystemWebsites(ImportWebsiteSearchDto websiteSearch)
        {
            // Names come from the web server, not the database, so sites that were never imported
            // are listed too; with no reply the list is empty.
            var names = WebServer(websiteSearch.ServerId).GetServerWebsites(string.Empty)?.WebsiteNames ?? new List<string>();
            // An empty search name lists every site; otherwise a name matches when it contains the
            // search text, ignoring case, and each entry carries the searched server id.
            return new ServerWebsitesDto
            {
                ServerWebsitesList = names.Where(n => string.IsNullOrEmpty(websiteSearch.WebsiteName) || n.IndexOf(websiteSearch.WebsiteName, StringComparison.OrdinalIgnoreCase) >= 0)
                    .Select(n => new ServerWebsiteDto { ServerId = websiteSearch.ServerId, WebsiteName = n }).ToList(),
                IsSuccess = true
            };
        }

        /// <summary>
        /// Get System Website Details
        /// </summary>
        /// <param name="websiteSearch"></param>
        /// <returns></returns>
        public WebsiteDto GetSystemWebsiteDetails(ImportWebsiteSearchDto websiteSearch)
        {
            // The details are read from the web server only, which makes this usable for sites
            // that have no database row yet.
            var info = WebServer(websiteSearch.ServerId).GetSiteInfo(new WebsitePDto { WebsiteName = websiteSearch.WebsiteName });
            if (info == null)
            {
                // A site the server does not know gives null, which ImportWebsite turns into a
                // not-on-server failure.
                return null;
            }
            // Port is cast to uint for the dto, and the dto is marked successful so an imported
            // site carries IsSuccess = true.
            return new WebsiteDto
            {
                ServerId = websiteSearch.ServerId,
                WebsiteName = info.WebsiteName,
                IpAddress = info.IpAddress,
                Port = (uint)info.Port,
                RootFolderPath = info.RootFolderPath,
                WwwFolder = info.WwwFolder,
                LogFolder = info.LogFolder,
                ApplicationPoolName = info.ApplicationPoolName,
                Status = info.State,
                IsSuccess = true
            };
        }

        /// <summary>
        /// Import a System Website
        /// </summary>
        /// <param name="importWebsiteDto"></param>
        /// <param name="serverRoleDetails"></param>
        /// <returns></returns>
        public WebsiteDto ImportWebsite(ImportWebsiteDto importWebsiteDto, ServerRoleDto serverRoleDetails)
        {
            // Only serverRoleDetails is checked for null; a missing import dto would fail on first
            // use.
            if (serverRoleDetails == null) throw new ArgumentNullException(nameof(serverRoleDetails));
            var result = new WebsiteDto();
            using (var scope = new UnitOfWorkScope())
            {
                // By default the caller owns the imported sites.
                var ownerId = importWebsiteDto.ApiUserId;
                // When CreateForMe is false, the owner is found by user name, ignoring case and
                // skipping deleted users; no match fails the whole import.
                if (!importWebsiteDto.CreateForMe)
                {
                    var owner = scope.Repository<User>().FirstOrDefault(u => !u.IsDeleted && string.Equals(u.UserName, importWebsiteDto.UserName, StringComparison.OrdinalIgnoreCase));
                    if (owner == null) return Failed(result, string.Format(WebsiteMessages.OwnerNotFound, importWebsiteDto.UserName));
                    ownerId = owner.UserId;
                }
                var websites = scope.Repository<Website>();
                // A null list is treated as empty, which leaves result without an id and leads to
                // the not-found failure after the loop.
                foreach (var toImport in importWebsiteDto.WebsitesToImport ?? new List<WebsiteToImportDto>())
                {
                    // The name is trimmed but keeps its case, unlike CreateWebsite, which
                    // lower-cases it.
                    var name = (toImport.WebsiteName ?? string.Empty).Trim();
                    // A name already stored as a website, compared ignoring case, stops the import
                    // with the name-taken message.
                    if (websites.FirstOrDefault(w => string.Equals(w.WebsiteName, name, StringComparison.OrdinalIgnoreCase)) != null)
                        return Failed(result, string.Format(WebsiteMessages.WebsiteNameTaken, name));
                    // The site's folders, binding and pool come from the server through
                    // GetSystemWebsiteDetails.
                    var website = GetSystemWebsiteDetails(new ImportWebsiteSearchDto { ServerId = serverRoleDetails.ServerId, WebsiteName = name });
                    if (website == null) return Failed(result, string.Format(WebsiteMessages.WebsiteNotOnServer, name));
                    // The owner's website count is taken afresh for each site, and the quota is
                    // asked for one more than that count, as in CreateWebsite.
                    var held = websites.Where(w => w.OwnerId == ownerId).Count();
                    if (scope.Repository<User>().GetById(ownerId)?.RoleId != HostRoleId && !IsQuotaOk(new UnitOfWork(scope), ownerId, ResourceWebsites, (held + 1).ToString(), importWebsiteDto.ApiUserId))
                        return Failed(result, WebsiteMessages.WebsiteQuotaExceeded);
                    website.OwnerId = ownerId;
                    website.ApiUserId = importWebsiteDto.ApiUserId;
                    website.ServerRoleId = serverRoleDetails.ServerRoleId;
                    website.ServerIp = serverRoleDetails.ServerIp;
                    website.ServerType = serverRoleDetails.WebRoleSettings?.SelectedWebServerType;
                    website.DateAdded = DateTime.UtcNow;
                    website.ExpiryDate = DateTime.UtcNow.AddYears(1);
                    // The server details become a new website row stamped with the owner, the
                    // server role and UTC dates.
                    var entity = websites.Insert(AutoMapper.Mapper.Map<Website>(website));
                    entity.AddedBy = importWebsiteDto.ApiUserId;
                    websites.Update(entity);
                    // The site's host headers are copied from the server into rows for the new
                    // website, keeping each name, address and port.
                    var headers = WebServer(serverRoleDetails.ServerId).GetHostHeaders(new HostHeaderPDto { WebsiteName = website.WebsiteName })?.HostHeaders ?? new List<HostHeaderPDto>();
                    foreach (var header in headers)
                    {
                        scope.Repository<HostHeader>().Insert(new HostHeader { WebsiteId = entity.WebsiteId, HostHeaderName = header.HostHeaderName, IpAddress = header.IpAddress, Port = header.Port });
                    }
                    website.WebsiteId = entity.WebsiteId;
                    // When several sites are imported, the result describes the last one.
                    result = website;
                }
                // All rows from every site in the loop are saved by one commit.
                scope.Commit();
            }
            // A WebsiteId still 0 means nothing was imported, for example when the list was empty.
            if (result.WebsiteId == 0) return Failed(result, WebsiteMessages.WebsiteNotFound);
            result.Message = WebsiteMessages.WebsiteImported;
            return result;
        }
        #endregion

        #region Transfer Website

        /// <summary>
        /// The website and its FTP users pass to the new owner, whose plan must hold
        /// one website more (the host holds no plan); the site stays where it is on its web server.
        /// </summary>
        public WebsiteDto TransferWebsite(int newOwnerId, WebsiteDto websiteDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // The quota counts the websites the new owner already holds and asks for one more:
                // holding 2 means asking for "3".
                var held = scope.Repository<Website>().Where(w => w.OwnerId == newOwnerId).Count();
                if (scope.Repository<User>().GetById(newOwnerId)?.RoleId != HostRoleId && !IsQuotaOk(new UnitOfWork(), newOwnerId, ResourceWebsites, (held + 1).ToString(), websiteDto.ApiUserId))
                {
                    return Failed(websiteDto, WebsiteMessages.WebsiteQuotaExceeded);
                }
                // The website and its FTP users change owner in one statement, so the FTP accounts
                // follow the site.
                scope.Execute(@"UPDATE ""website"" SET ""ownerid"" = @owner WHERE ""websiteid"" = @id; UPDATE ""ftpuser"" SET ""ownerid"" = @owner WHERE ""websiteid"" = @id",
                    new { owner = newOwnerId, id = websiteDto.WebsiteId });
                scope.Commit();
            }
            // Only the owner changes on the returned dto; the other fields are returned as the
            // caller passed them.
            websiteDto.OwnerId = newOwnerId;
            websiteDto.IsSuccess = true;
            websiteDto.Message = WebsiteMessages.WebsiteUpdated;
            return websiteDto;
        }

        #endregion

        #region WebsiteExistence

        /// <summary>
        /// Check Website Existence
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="websiteName"></param>
        /// <returns>An object of class WebsiteExistenceDto</returns>
        public WebsiteExistenceDto CheckWebsiteExistence(int serverId, string websiteName)
        {
            var exists = WebServer(serverId).WebsiteExists(new WebsiteExistencePDto { WebsiteName = websiteName });
            // IsSuccess reports whether the server answered at all; Exists is false both when the
            // site is missing and when there was no answer.
            return new WebsiteExistenceDto { Exists = exists != null && exists.Exists, IsSuccess = exists != null };
        }

        #endregion
        #region Appsec statistics

        #region EnableStats

        public StatusDto EnableStats(WebsiteDto websiteDetails, string statServerType)
        {
            // The stats site reads the website's own log folder on its server.
            var status = ToStatus(WebServer(websiteDetails.ServerId).CreateStatsSite(new WebStatPDto { WebsiteName = websiteDetails.WebsiteName, StatServerType = statServerType, LogFolder = websiteDetails.LogFolder }));
            if (status.IsSuccess)
            {
                // The flag is stored only after the server created the stats site.
                SetStatsEnabled(websiteDetails.WebsiteId, true);
            }
            return status;
        }
        #endregion

        #region DisableStats

        public StatusDto DisableStats(WebsiteDto websiteDetails, string statServerType)
        {
            // The stats site is removed on the server; the log folder is not needed for that call.
            var status = ToStatus(WebServer(websiteDetails.ServerId).DeleteStatsSite(new WebStatPDto { WebsiteName = websiteDetails.WebsiteName, StatServerType = statServerType }));
            if (status.IsSuccess)
            {
                // The flag is cleared only after the server removed the stats site.
                SetStatsEnabled(websiteDetails.WebsiteId, false);
            }
            return status;
        }

        private static void SetStatsEnabled(int websiteId, bool enabled)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // Only the statsenabled column changes; UpdateWebStats later reads this flag to
                // choose its sites.
                scope.Execute(@"UPDATE ""website"" SET ""statsenabled"" = @enabled WHERE ""websiteid"" = @id", new { enabled, id = websiteId });
                scope.Commit();
            }
        }
        #endregion

        #region ViewStats
        public ViewStatsDto ViewStats(WebsiteDto websiteDto, ServerRoleDto serverRoleDetail)
        {
            // A missing server role, or one without web settings, sends a null stat server type.
            var info = WebServer(websiteDto.ServerId).GetStatsSiteInfo(new WebStatPDto { WebsiteName = websiteDto.WebsiteName, StatServerType = serverRoleDetail?.WebRoleSettings?.StatServerType });
            // No reply or an empty URL both count as stats not being enabled for that site.
            if (info == null || string.IsNullOrEmpty(info.Url))
            {
                return Failed(new ViewStatsDto(), string.Format(WebsiteMessages.StatsNotEnabled, websiteDto.WebsiteName));
            }
            return new ViewStatsDto { URL = info.Url, IsSuccess = true };
        }
        #endregion

        #region UpdateWebStats

        /// <summary>
        /// update the web stats.
        /// </summary>
        /// <returns></returns>
        public StatusDto UpdateWebStats()
        {
            var status = new StatusDto { IsSuccess = true };
            List<Website> websites;
            // The list of stats-enabled sites is read and the scope closed before any web server
            // call.
            using (var scope = new UnitOfWorkScope())
            {
                websites = scope.Repository<Website>().Where(w => w.StatsEnabled).ToList();
            }
            foreach (var website in websites)
            {
                // Every site is updated in turn; a failure does not stop the loop.
                var updated = ToStatus(WebServer(website.ServerId).UpdateSiteStats(new WebStatPDto { WebsiteName = website.WebsiteName }));
                if (!updated.IsSuccess)
                {
                    // The result keeps the last failure seen; it stays successful only when every
                    // site succeeded or the list was empty.
                    status = updated;
                }
            }
            return status;
        }

        #endregion

        #endregion

        #region SharedSsl

        #region AddSharedSsl
        public StatusDto AddSharedSsl(SslDto sslDetails)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var ssls = scope.Repository<Ssl>();
                // A shared SSL name may appear once for each website, compared ignoring case;
                // other websites can use the same name.
                if (ssls.FirstOrDefault(s => s.WebsiteId == sslDetails.WebsiteId && string.Equals(s.SslName, sslDetails.SslName, StringComparison.OrdinalIgnoreCase)) != null)
                {
                    return new StatusDto { Message = string.Format(WebsiteMessages.SharedSslExists, sslDetails.SslName) };
                }
                // The shared SSL website serves the site under a folder of its own.
                var created = WebServer(sslDetails.ServerId).CreateVirtualDirectory(new VirtualDirectoryPDto
                {
                    WebsiteName = sslDetails.SslEnabledWebsite,
                    VirtualDirectoryName = sslDetails.SslName,
                    VirDirectoryRootPath = sslDetails.SslPath
                });
                // The row is written only when the server created the directory; otherwise the
                // server's reply becomes the result.
                if (created == null || !created.IsSucceed)
                {
                    return ToStatus(created);
                }
                var ssl = ssls.Insert(AutoMapper.Mapper.Map<Ssl>(sslDetails));
                scope.Commit();
                // StatusDetail carries the new SSL id as text, so a caller can refer to the record
                // it just added.
                return new StatusDto { IsSuccess = true, Message = WebsiteMessages.SharedSslAdded, StatusDetail = ssl.SslId.ToString() };
            }
        }

        #endregion

        #region DeleteSharedSsl
        public StatusDto DeleteSharedSsl(SslDto sslDetails)
        {
            var removed = WebServer(sslDetails.ServerId).DeleteVirtualDirectory(new VirtualDirectoryPDto { WebsiteName = sslDetails.SslEnabledWebsite, VirtualDirectoryName = sslDetails.SslName });
            using (var scope = new UnitOfWorkScope())
            {
                scope.Repository<Ssl>().Delete(sslDetails.SslId);
                scope.Commit();
            }
            var status = ToStatus(removed);
            status.IsSuccess = true;
            status.Message = WebsiteMessages.SharedSslDeleted;
            return status;
        }
        #endregion

        #region GetSharedSslDetails
        public SslDto GetSharedSslDetails(int sslId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var ssl = scope.Repository<Ssl>().GetById(sslId);
                // Null for an unknown id, as with the other detail reads in this class.
                return ssl == null ? null : AutoMapper.Mapper.Map<SslDto>(ssl);
            }
        }
        #endregion


        #region GetAllSharedSsls
        public SslsDto GetAllSharedSsls(SslDto sslDetails)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // Lists the stored SSL rows of one website; the web server is not asked.
                var ssls = scope.Repository<Ssl>().Where(s => s.WebsiteId == sslDetails.WebsiteId).Select(s => AutoMapper.Mapper.Map<SslDto>(s)).ToList();
                return new SslsDto { Ssls = ssls, TotalRecords = ssls.Count, IsSuccess = true };
            }
        }
        #endregion
        #endregion


        #region ParkedDomain

        #region AddParkedDomain
        /// <summary>
        /// dnsServerId and dnsServerRoleId default to 0 when the caller supplies no DNS server. The
        /// domain becomes one more host header of the website.
        /// </summary>
        public ParkedDomainDto AddParkedDomain(ParkedDomainDto parkedDomain, int dnsServerId = 0, int dnsServerRoleId = 0)
        {
            // The domain name is normalized and checked as a website name is: " Shop.Example.com "
            // becomes "shop.example.com".
            var name = (parkedDomain.ParkedDomainName ?? string.Empty).Trim().ToLowerInvariant();
            if (!IsValidHostName(name))
            {
                return Failed(parkedDomain, WebsiteMessages.WebsiteNameInvalid);
            }
            // The domain attaches to a stored website; an unknown id fails before any server call.
            var website = GetWebsiteDetails(parkedDomain.WebsiteId);
            if (website == null)
            {
                return Failed(parkedDomain, WebsiteMessages.WebsiteNotFound);
            }
            // A parked domain is one more name the website answers to.
            var added = AddHostHeader(website.ServerId, new HostHeaderDto { WebsiteId = website.WebsiteId, WebsiteName = website.WebsiteName, HostHeaderName = name, IpAddress = website.IpAddress, Port = 80 }, parkedDomain.AddedBy, dnsServerId, "", false, dnsServerRoleId);
            // AddHostHeader binds the name on port 80 with the website's address and also refuses
            // a name already used by any host header, so a parked domain cannot repeat an existing
            // name.
            if (!added.IsSuccess)
            {
                return Failed(parkedDomain, added.Message);
            }
            using (var scope = new UnitOfWorkScope())
            {
                parkedDomain.ParkedDomainName = name;
                // The parked domain row is written only after the host header exists on the server
                // and in the database, and it is created active.
                var entity = scope.Repository<ParkedDomain>().Insert(new ParkedDomain { ParkedDomainName = name, WebsiteId = website.WebsiteId, AddedBy = parkedDomain.AddedBy, CreatedBy = parkedDomain.AddedBy, IsActive = true });
                scope.Commit();
                parkedDomain.ParkedDomainId = entity.ParkedDomainId;
            }
            parkedDomain.IsSuccess = true;
            parkedDomain.Message = WebsiteMessages.ParkedDomainAdded;
            return parkedDomain;
        }

        #endregion

        #region DeleteParkedDomain
        /// <summary>
        /// Delete parked domain.
        /// </summary>
        /// <param name="parkedDomainId"></param>
        /// <param name="apiUserId"></param>
        /// <returns></returns>
        public StatusDto DeleteParkedDomain(int parkedDomainId, int apiUserId)
        {
            // An unknown parked domain id returns a failure without touching the server.
            var parked = GetParkedDomainDetails(parkedDomainId);
            if (parked == null)
            {
                return new StatusDto { Message = WebsiteMessages.ParkedDomainNotFound };
            }
            var website = GetWebsiteDetails(parked.WebsiteId);
            // The host header is removed by the website's name and the parked domain name.
            var removed = DeleteHostHeader(website.ServerId, new HostHeaderDto { WebsiteId = website.WebsiteId, WebsiteName = website.WebsiteName, HostHeaderName = parked.ParkedDomainName });
            using (var scope = new UnitOfWorkScope())
            {
                // The row is removed whether or not the server removal succeeded.
                scope.Repository<ParkedDomain>().Delete(parkedDomainId);
                scope.Commit();
            }
            // The result is always successful; a failed server removal shows only in Message.
            return new StatusDto { IsSuccess = true, Message = removed.IsSuccess ? WebsiteMessages.ParkedDomainDeleted : removed.Message };
        }

        #endregion

        #region GetParkedDomainDetails
        public ParkedDomainDto GetParkedDomainDetails(int parkedDomainId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var parked = scope.Repository<ParkedDomain>().GetById(parkedDomainId);
                return parked == null ? null : AutoMapper.Mapper.Map<ParkedDomainDto>(parked);
            }
        }
        #endregion

        #region GetAllParkedDomains
        /// <summary>
        /// GetAllParkedDomains
        /// </summary>
        /// <param name="parkedDomain"></param>
        /// <param name="uow"></param>
        /// <returns></returns>
        public ParkedDomainsDto GetAllParkedDomains(ParkedDomainDto parkedDomain, IUnitOfWork uow = null)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var parked = scope.Repository<ParkedDomain>().Where(p => p.WebsiteId == parkedDomain.WebsiteId)
                    .OrderBy(p => p.ParkedDomainName).Select(p => AutoMapper.Mapper.Map<ParkedDomainDto>(p)).ToList();
                return new ParkedDomainsDto { ParkedDomains = parked, TotalRecords = parked.Count, IsSuccess = true };
            }
        }
        #endregion

        #endregion

        #region HostHeader

        #region AddHostHeader

        /// <summary>
        /// dnsZoneName defaults to an empty string, and rbx and dnsServerRoleId default to false
        /// and 0. Callers that omit them get those defaults. The result tells
        /// why a name, port or address was refused.
        /// </summary>
        public StatusDto AddHostHeader(int serverId, HostHeaderDto hostHeader, int apiUserId, int dnsServerId, string dnsZoneName = "", bool rbx = false, int dnsServerRoleId = 0)
        {
            // Header names are normalized as website names are, so uniqueness and binding work on
            // lower-case, trimmed text.
            var name = (hostHeader.HostHeaderName ?? string.Empty).Trim().ToLowerInvariant();
            if (!IsValidHostName(name))
            {
                return new StatusDto { Message = WebsiteMessages.WebsiteNameInvalid };
            }
            // Port 80 and "*" are filled in before ValidateBinding, which would reject port 0 and
            // an empty address.
            if (hostHeader.Port == 0) hostHeader.Port = 80;
            if (string.IsNullOrEmpty(hostHeader.IpAddress)) hostHeader.IpAddress = "*";
            var bindingError = ValidateBinding(hostHeader.IpAddress, hostHeader.Port);
            if (bindingError != null)
            {
                return new StatusDto { Message = bindingError };
            }
            using (var scope = new UnitOfWorkScope())
            {
                var headers = scope.Repository<HostHeader>();
                // A host header name is unique across all websites, not only within this one,
                // compared ignoring case.
                if (headers.FirstOrDefault(h => string.Equals(h.HostHeaderName, name, StringComparison.OrdinalIgnoreCase)) != null)
                {
                    return new StatusDto { Message = string.Format(WebsiteMessages.WebsiteNameTaken, name) };
                }
                // The header is added on the server before the row is written; a refusal returns
                // the server's status and writes nothing.
                var added = WebServer(serverId).AddHostHeader(new HostHeaderPDto { WebsiteName = hostHeader.WebsiteName, HostHeaderName = name, IpAddress = hostHeader.IpAddress, Port = hostHeader.Port });
                if (added == null || !added.IsSucceed)
                {
                    return ToStatus(added);
                }
                // The row keeps the same normalized name, address and port that were bound on the
                // server.
                headers.Insert(new HostHeader { WebsiteId = hostHeader.WebsiteId, HostHeaderName = name, IpAddress = hostHeader.IpAddress, Port = hostHeader.Port });
                scope.Commit();
            }
            return new StatusDto { IsSuccess = true, Message = WebsiteMessages.HostHeaderAdded };
        }

        #endregion
        #region DeleteHostHeaders
        /// <summary>
        /// skipMailEntryDeletion defaults to false.
        /// </summary>
        public StatusDto DeleteHostHeader(int serverId, HostHeaderDto hostHeader, bool skipMailEntryDeletion = false)
        {
            // The server removal is tried first, but its result does not stop the row deletion
            // below.
            var removed = ToStatus(WebServer(serverId).RemoveHostHeader(new HostHeaderPDto { WebsiteName = hostHeader.WebsiteName, HostHeaderName = hostHeader.HostHeaderName }));
            using (var scope = new UnitOfWorkScope())
            {
                scope.Execute(@"DELETE FROM ""hostheader"" WHERE ""websiteid"" = @id AND lower(""hostheadername"") = lower(@name)", new { id = hostHeader.WebsiteId, name = hostHeader.HostHeaderName });
                scope.Commit();
            }
            // The status is the server's; only a successful one gets the host-header-deleted
            // message.
            if (removed.IsSuccess) removed.Message = WebsiteMessages.HostHeaderDeleted;
            return removed;
        }
        #endregion

        #region GetHostHeaderDetails
        public HostHeaderDto GetHostHeaderDetails(string hostHeaderName)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // The first stored header with this name is returned, ignoring case; AddHostHeader
                // keeps names unique across websites.
                var header = scope.Repository<HostHeader>().FirstOrDefault(h => string.Equals(h.HostHeaderName, hostHeaderName, StringComparison.OrdinalIgnoreCase));
                return header == null ? null : AutoMapper.Mapper.Map<HostHeaderDto>(header);
            }
        }

        #endregion

        #region GetAllHostHeaders
        /// <summary>
        /// GetAllHostHeaders
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="hostHeader"></param>
        /// <returns></returns>
        public HostHeadersDto GetAllHostHeaders(int serverId, HostHeaderDto hostHeader)
        {
            // The headers come from the web server, so bindings made outside this class are listed
            // too; each entry gets the WebsiteId the caller passed.
            var headers = WebServer(serverId).GetHostHeaders(new HostHeaderPDto { WebsiteName = hostHeader.WebsiteName })?.HostHeaders ?? new List<HostHeaderPDto>();
            return new HostHeadersDto
            {
                HostHeaders = headers.Select(h => new HostHeaderDto { WebsiteId = hostHeader.WebsiteId, WebsiteName = h.WebsiteName, HostHeaderName = h.HostHeaderName, IpAddress = h.IpAddress, Port = h.Port }).ToList(),
                IsSuccess = true
            };
        }
        #endregion
        #endregion

        #region Virtual Directory

        private StatusDto ValidateDirectory(VirtualDirectoryDto input, IWebServerEndpoint serviceEndpoint)
        {
            // Slashes and spaces are trimmed from both ends: "/images/" becomes "images". A slash
            // inside, as in "img/sub", stays.
            var name = (input.VirtualDirectoryName ?? string.Empty).Trim('/', ' ');
            // An empty name, or one holding a backslash, colon, wildcard, quote, angle bracket,
            // pipe or inner space, is refused.
            if (name.Length == 0 || name.IndexOfAny(new[] { '\\', ':', '*', '?', '"', '<', '>', '|', ' ' }) >= 0)
            {
                return new StatusDto { Message = WebsiteMessages.VirtualDirectoryNameInvalid };
            }
            // The server is asked whether the website already has a directory by this name; no
            // reply is taken as not existing.
            var existing = serviceEndpoint.VirtualDirectoryExists(new VirtualDirectoryPDto { WebsiteName = input.WebsiteName, VirtualDirectoryName = name });
            if (existing != null && existing.Exists)
            {
                return new StatusDto { Message = string.Format(WebsiteMessages.VirtualDirectoryExists, name) };
            }
            // The trimmed name is written back into the input, so the caller creates the directory
            // under the cleaned name.
            input.VirtualDirectoryName = name;
            return new StatusDto { IsSuccess = true };
        }

        #region AddVirtualDirectory

        public StatusDto AddVirtualDirectory(int serverId, VirtualDirectoryDto virtualDirectory)
        {
            var webServer = WebServer(serverId);
            // Validation uses the same endpoint that will create the directory.
            var valid = ValidateDirectory(virtualDirectory, webServer);
            if (!valid.IsSuccess)
            {
                return valid;
            }
            // The website row is read only to build the default folder; an unknown id gives an
            // empty root.
            var website = GetWebsiteDetails(virtualDirectory.WebsiteId);
            var status = ToStatus(webServer.CreateVirtualDirectory(new VirtualDirectoryPDto
            {
                WebsiteName = virtualDirectory.WebsiteName,
                VirtualDirectoryName = virtualDirectory.VirtualDirectoryName,
                // A folder of the site's own web root unless the caller names one.
                VirDirectoryRootPath = string.IsNullOrEmpty(virtualDirectory.VirDirectoryRootPath)
                    ? CombinePath(CombinePath(website?.RootFolderPath ?? string.Empty, "wwwroot"), virtualDirectory.VirtualDirectoryName)
                    : virtualDirectory.VirDirectoryRootPath,
                ApplicationPoolName = virtualDirectory.ApplicationPoolName
            }));
            // Only a successful result gets the directory-added message; a failure keeps the
            // server's text.
            if (status.IsSuccess) status.Message = WebsiteMessages.VirtualDirectoryAdded;
            return status;
        }

        #endregion


        #region DeleteVirtualDirectory

        /// <summary>
        /// serviceEndpoint is optional and defaults to the server's own.
        /// </summary>
        public StatusDto DeleteVirtualDirectory(int serverId, string websiteName, string directoryName, IWebServerEndpoint serviceEndpoint = null)
        {
            // The directory is removed from the web server only; no database row changes.
            var status = ToStatus((serviceEndpoint ?? WebServer(serverId)).DeleteVirtualDirectory(new VirtualDirectoryPDto { WebsiteName = websiteName, VirtualDirectoryName = directoryName }));
            if (status.IsSuccess) status.Message = WebsiteMessages.VirtualDirectoryDeleted;
            return status;
        }
        #endregion

        #region GetVirtualDirectoryDetails
        /// <summary>
        /// GetVirtualDirectoryDetails
        /// </summary>
        /// <param name="websiteName"></param>
        /// <param name="directoryName"></param>
        /// <returns></returns>
        public VirtualDirectoryDto GetVirtualDirectoryDetails(int serverId, string websiteName, string directoryName)
        {
            var info = WebServer(serverId).GetVirtualDirectoryInfo(new VirtualDirectoryPDto { WebsiteName = websiteName, VirtualDirectoryName = directoryName });
            // No reply gives null; otherwise the server's record is mapped, marked as existing.
            return info == null ? null : ToDto(info);
        }
        #endregion

        #region MapVirDirToNewPath

        public StatusDto MapVirDirToNewPath(int serverId, string websiteName, string directoryName, string newPath)
        {
            var webServer = WebServer(serverId);
            // The current record is read first so that only the folder changes and the pool and
            // other settings are sent back unchanged.
            var info = webServer.GetVirtualDirectoryInfo(new VirtualDirectoryPDto { WebsiteName = websiteName, VirtualDirectoryName = directoryName });
            if (info == null)
            {
                return new StatusDto { Message = string.Format(WebsiteMessages.VirtualDirectoryNotFound, directoryName) };
            }
            // The new path is sent as given, without checks or path building.
            info.VirDirectoryRootPath = newPath;
            return ToStatus(webServer.SetVirtualDirectoryInfo(info));
        }
        #endregion

        #region GetAllVirtualDirectories
        /// <summary>
        /// GetAllVirtualDirectories
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="websiteName"></param>
        /// <returns></returns>
        public VirtualDirectoriesDto GetAllVirtualDirectories(int serverId, string websiteName)
        {
            var list = WebServer(serverId).GetVirtualDirectoryList(new VirtualDirectoryPDto { WebsiteName = websiteName })?.VirtualDirectories ?? new List<VirtualDirectoryPDto>();
            // TotalRecords counts the server's list; with no reply both the list and the count are
            // empty.
            return new VirtualDirectoriesDto { VirtualDirectories = list.Select(ToDto).ToList(), TotalRecords = list.Count, IsSuccess = true };
        }
        #endregion
        #endregion

        #region URL Redirection

        #region SaveUrlRedirectionSettings

        /// <summary>
        /// Save URL Redirection Settings
        /// </summary>
        /// <param name="urlRedirection"></param>
        /// <param name="websiteDetails"></param>
        /// <returns></returns>
        public StatusDto SaveUrlRedirectionSettings(UrlRedirectionDto urlRedirection, WebsiteDto websiteDetails)
        {
            var webServer = WebServer(websiteDetails.ServerId);
            // The site's current settings are read first, so only the redirect and default
            // document fields change when the record is sent back.
            var info = webServer.GetSiteInfo(new WebsitePDto { WebsiteName = websiteDetails.WebsiteName });
            if (info == null)
            {
                return new StatusDto { Message = string.Format(WebsiteMessages.WebsiteNotOnServer, websiteDetails.WebsiteName) };
            }
            // With redirection turned off the redirect target is cleared, whatever URL the input
            // holds.
            info.HttpRedirect = urlRedirection.EnableRedirectUrl ? urlRedirection.RedirectUrl : null;
            info.RedirectExactUrl = urlRedirection.RedirectClientExact;
            info.RedirectChildOnly = urlRedirection.RedirectClientBelow;
            info.RedirectPermanent = urlRedirection.RedirectClientPermanent;
            info.DefaultDocEnabled = urlRedirection.EnableDefaultDoc;
            info.DefaultDocuments = urlRedirection.DefaultDoc;
            return ToStatus(webServer.SetSiteInfo(info));
        }

        #endregion

        #region GetUrlRedirectionSettings

        /// <summary>
        /// Get URL Redirection Settings
        /// </summary>
        /// <param name="websiteDetails"></param>
        /// <returns></returns>
        public UrlRedirectionDto GetUrlRedirectionSettings(WebsiteDto websiteDetails)
        {
            var info = WebServer(websiteDetails.ServerId).GetSiteInfo(new WebsitePDto { WebsiteName = websiteDetails.WebsiteName });
            if (info == null)
            {
                return null;
            }
            // Redirection is reported as enabled exactly when the server holds a non-empty
            // redirect target.
            return new UrlRedirectionDto
            {
                WebsiteId = websiteDetails.WebsiteId,
                ServerType = websiteDetails.ServerType,
                EnableRedirectUrl = !string.IsNullOrEmpty(info.HttpRedirect),
                RedirectUrl = info.HttpRedirect,
                RedirectClientExact = info.RedirectExactUrl,
                RedirectClientBelow = info.RedirectChildOnly,
                RedirectClientPermanent = info.RedirectPermanent,
                EnableDefaultDoc = info.DefaultDocEnabled,
                DefaultDoc = info.DefaultDocuments,
                IsSuccess = true
            };
        }
        #endregion


        #endregion

        #region

        #region SaveAccessPermissionsSettings

        /// <summary>
        /// Save access permissions for an application.
        /// </summary>
        /// <param name="accessPermission"></param>
        /// <returns></returns>
        public StatusDto SaveAccessPermissionsSettings(AccessPermissionDto accessPermission, WebsiteDto websiteDetails)
        {
            var webServer = WebServer(websiteDetails.ServerId);
            // The site's current settings are read first so that only the authentication and
            // permission fields change.
            var info = webServer.GetSiteInfo(new WebsitePDto { WebsiteName = websiteDetails.WebsiteName });
            if (info == null)
            {
                return null;
            }
            info.AllowAnonymous = accessPermission.AllowAnonymous;
            // IntegratedWindowsAuthentication in the dto maps to IntegratedAuthentication in the
            // server record.
            info.IntegratedAuthentication = accessPermission.IntegratedWindowsAuthentication;
            info.ReadPermission = accessPermission.ReadPermission;
            info.WritePermission = accessPermission.WritePermission;
            info.ScriptPermission = accessPermission.ScriptPermission;
            info.ExecPermission = accessPermission.ExecPermission;
            return ToStatus(webServer.SetSiteInfo(info));
        }
        #endregion

        #region GetAccessPermissionsSettings

        /// <summary>
        /// Get access permissions for an application.
        /// </summary>
        /// <returns></returns>
        public AccessPermissionDto GetAccessPermissionsSettings(WebsiteDto websiteDetails)
        {
            var info = WebServer(websiteDetails.ServerId).GetSiteInfo(new WebsitePDto { WebsiteName = websiteDetails.WebsiteName });
            if (info == null)
            {
                return null;
            }
            return new AccessPermissionDto
            {
                WebsiteId = websiteDetails.WebsiteId,
                ServerType = websiteDetails.ServerType,
                AllowAnonymous = info.AllowAnonymous,
                IntegratedWindowsAuthentication = info.IntegratedAuthentication,
                ReadPermission = info.ReadPermission,
                WritePermission = info.WritePermission,
                ScriptPermission = info.ScriptPermission,
                ExecPermission = info.ExecPermission,
                IsSuccess = true
            };
        }
        #endregion

        #endregion

        #region CustomErrors

        public StatusDto UpdateCustomErrors(int serverId, CustomErrorDto customError)
        {
            int code;
            // The code is the part before the first dot: "404.2" gives 404 and is accepted, "302"
            // is outside 400-599 and refused, and a null or non-numeric value fails the parse.
            if (!int.TryParse((customError.HttpError ?? string.Empty).Split('.')[0], out code) || code < 400 || code > 599)
            {
                return new StatusDto { Message = WebsiteMessages.CustomErrorCodeInvalid };
            }
            return ToStatus(WebServer(serverId).UpdateCustomErrors(new CustomErrorPDto { WebsiteName = customError.WebsiteName, HttpError = customError.HttpError, Type = customError.Type, Contents = customError.Contents, WebserverConfigFile = customError.WebserverConfigFile }));
        }

        public CustomErrorsDto GetCustomErrorsList(WebsiteDto websiteDetails)
        {
            // The errors are read from the web server, each tagged with the website id the caller
            // passed; no reply gives an empty list.
            var errors = WebServer(websiteDetails.ServerId).GetCustomErrors(new CustomErrorPDto { WebsiteName = websiteDetails.WebsiteName })?.CustomErrors ?? new List<CustomErrorPDto>();
            return new CustomErrorsDto
            {
                CustomErrors = errors.Select(e => new CustomErrorDto { WebsiteId = websiteDetails.WebsiteId, WebsiteName = e.WebsiteName, HttpError = e.HttpError, Type = e.Type, Contents = e.Contents }).ToList(),
                IsSuccess = true
            };
        }

        #endregion

        #region ApplicationPool


        public StatusDto CreateApplicationPool(int serverId, ApplicationPoolDto appPoolDto)
        {
            // All pool settings are mapped and sent at once; nothing is stored in the database.
            return ToStatus(WebServer(serverId).CreateApplicationPool(ToPDto(appPoolDto)));
        }

        public ApplicationPoolDto GetApplicationPoolDetails(int serverId, ApplicationPoolDto appPoolDto)
        {
            // Only the pool name is sent; the server fills in the rest, and an unknown pool gives
            // null.
            var pool = WebServer(serverId).GetApplicationPoolInfo(new ApplicationPoolPDto { ApplicationPoolName = appPoolDto.ApplicationPoolName });
            if (pool == null)
            {
                return null;
            }
            return new ApplicationPoolDto
            {
                ApplicationPoolName = pool.ApplicationPoolName,
                ApplicationPoolIdentity = pool.ApplicationPoolIdentity,
                ManagedRuntimeVersion = pool.ManagedRuntimeVersion,
                ManagedPipeLineMode = pool.ManagedPipeLineMode,
                MaxVirtualMemory = pool.MaxVirtualMemory,
                MaxUsedMemory = pool.MaxUsedMemory,
                MaxCpuUsage = pool.MaxCpuUsage,
                CpuUsageRefreshTime = pool.CpuUsageRefreshTime,
                CpuUsageExceedAction = pool.CpuUsageExceedAction,
                IsSuccess = true
            };
        }

        public StatusDto UpdateApplicationPoolDetails(int serverId, ApplicationPoolDto appPoolDto)
        {
            var webServer = WebServer(serverId);
            var pool = webServer.GetApplicationPoolInfo(new ApplicationPoolPDto { ApplicationPoolName = appPoolDto.ApplicationPoolName });
            if (pool == null)
            {
                // A pool the server does not know is created from the dto instead, with every
                // setting it carries.
                return ToStatus(webServer.CreateApplicationPool(ToPDto(appPoolDto)));
            }
            // Only the settings whose update flag is set change.
            if (appPoolDto.ManagedRuntimeVersionUpdate == true) pool.ManagedRuntimeVersion = appPoolDto.ManagedRuntimeVersion;
            if (appPoolDto.ManagedPipeLineModeUpdate == true) pool.ManagedPipeLineMode = appPoolDto.ManagedPipeLineMode;
            if (appPoolDto.MaxVirtualMemoryUpdate == true) pool.MaxVirtualMemory = appPoolDto.MaxVirtualMemory;
            if (appPoolDto.MaxUsedMemoryUpdate == true) pool.MaxUsedMemory = appPoolDto.MaxUsedMemory;
            if (appPoolDto.MaxCpuUsageUpdate == true) pool.MaxCpuUsage = appPoolDto.MaxCpuUsage;
            if (appPoolDto.CpuUsageRefreshTimeUpdate == true) pool.CpuUsageRefreshTime = appPoolDto.CpuUsageRefreshTime;
            if (appPoolDto.CpuUsageExceedActionUpdate == true) pool.CpuUsageExceedAction = appPoolDto.CpuUsageExceedAction;
            // The record read from the server goes back with only the flagged settings changed.
            return ToStatus(webServer.SetApplicationPoolInfo(pool));
        }

        /// <summary>
        /// appPoolName defaults to an empty string when the caller omits it: the website's own pool.
        /// </summary>
        public StatusDto RecycleApplicationPool(int serverId, string websiteName, string appPoolName = "")
        {
            return ToStatus(WebServer(serverId).RecycleApplicationPool(new WebsitePDto { WebsiteName = websiteName, ApplicationPoolName = appPoolName }));
        }

        public ApplicationPoolsWithVDDto GetAllApplicationPool(int serverId, string websiteName)
        {
            // The server lists the pools tied to this website together with the directory each
            // serves; no reply gives an empty list.
            var pools = WebServer(serverId).GetApplicationPoolList(new ApplicationPoolWithVDPDto { WebsiteName = websiteName })?.ApplicationPools ?? new List<ApplicationPoolWithVDPDto>();
            return new ApplicationPoolsWithVDDto
            {
                ApplicationPools = pools.Select(p => new ApplicationPoolWithVDDto { ApplicationPoolName = p.ApplicationPoolName, VirtualDirectoryName = p.VirtualDirectoryName }).ToList(),
                IsSuccess = true
            };
        }


        public ApplicationPoolProcessInfoDto GetApplicationPoolProcessInfo(int serverId, string appPoolName)
        {
            // The pool's current CPU and memory use come from the server; no reply fails with the
            // pool name in the message.
            var info = WebServer(serverId).GetApplicationPoolProcessInfo(appPoolName);
            if (info == null)
            {
                return Failed(new ApplicationPoolProcessInfoDto { ApplicationPoolName = appPoolName }, string.Format(WebsiteMessages.AppPoolNotFound, appPoolName));
            }
            return new ApplicationPoolProcessInfoDto { ApplicationPoolName = info.ApplicationPoolName, AppPoolCPUUsage = info.AppPoolCPUUsage, AppPoolMemoryUsage = info.AppPoolMemoryUsage, IsSuccess = true };
        }

        #endregion

        #region

        public StatusDto InstallScripting(int serverId, ScriptingDto scriptingDto, string scriptingType)
        {
            var webServer = WebServer(serverId);
            var scripting = ToPDto(scriptingDto);
            // The type is matched ignoring case, so "PHP" and "php" both install PHP; a null type
            // becomes empty and falls to the unknown-type failure.
            switch ((scriptingType ?? string.Empty).ToLowerInvariant())
            {
                case "dotnet": return ToStatus(webServer.DotNetInstall(scripting));
                case "php": return ToStatus(webServer.PhpInstall(scripting));
                case "perl": return ToStatus(webServer.PerlInstall(scripting));
                case "coldfusion": return ToStatus(webServer.ColdFusionInstall(scripting));
                default: return Failed(new StatusDto(), string.Format(WebsiteMessages.ScriptingTypeUnknown, scriptingType));
            }
        }

        public StatusDto InstallScriptingRbx(int serverRoleId, int serverId, ScriptingDto scriptingDto, string scriptingType)
        {

            return null;

        }

        /// <summary>
        /// Scripting action operation for RbxStandard and DVM Servers.
        /// </summary>
        /// <param name="scriptingDto"></param>
        /// <param name="scriptPagePath"></param>
        /// <returns></returns>
        private StatusDto ScriptingActionForRbxStandardDVM(int serverId, ScriptingDto scriptingDto, string scriptPagePath, bool isPreInstalled = false)
        {

            return null;
        }

        #endregion

        #region

        public StatusDto UnInstallScripting(int serverId, ScriptingDto scriptingDto, string scriptingType)
        {
            var webServer = WebServer(serverId);
            var scripting = ToPDto(scriptingDto);
            // The same case-insensitive match as InstallScripting, calling the matching uninstall
            // on the server.
            switch ((scriptingType ?? string.Empty).ToLowerInvariant())
            {
                case "dotnet": return ToStatus(webServer.DotNetUnInstall(scripting));
                case "php": return ToStatus(webServer.PhpUnInstall(scripting));
                case "perl": return ToStatus(webServer.PerlUnInstall(scripting));
                case "coldfusion": return ToStatus(webServer.ColdFusionUnInstall(scripting));
                default: return Failed(new StatusDto(), string.Format(WebsiteMessages.ScriptingTypeUnknown, scriptingType));
            }
        }

        #endregion

        #region GetDotNetInstalledVersions
        public DotNetInstalledVersionsDto GetDotNetInstalledVersions(int serverId, string websiteName, string virtualDirectoryName)
        {
            var versions = WebServer(serverId).GetInstalledDotnetVersion(new ScriptingPDto { WebsiteName = websiteName, VirtualDirectoryName = virtualDirectoryName });
            // No reply is reported as a missing virtual directory, naming the directory that was
            // asked for.
            if (versions == null)
            {
                return Failed(new DotNetInstalledVersionsDto(), string.Format(WebsiteMessages.VirtualDirectoryNotFound, virtualDirectoryName));
            }
            return new DotNetInstalledVersionsDto { DotNetInstalledVersions = versions.DotNetInstalledVersions, IsSuccess = true };
        }

        #endregion

        #region GetScriptingStatus

        public ScriptingStatusDto GetScriptingStatus(int serverId, ScriptingDto scriptingDto, string scriptingType)
        {

            return null;
        }

        #endregion

        #region ISA API Filter

        #region AddIsaApiFilter
        /// <summary>
        /// Add ISA API Filter
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="scriptingDto"></param>
        /// <returns></returns>
        public StatusDto AddIsaApiFilter(int serverId, ScriptingDto scriptingDto)
        {

            return null;
        }

        #endregion

        #region RemoveIsaApiFilter
        /// <summary>
        /// Remove ISA API Filter
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="scriptingDto"></param>
        /// <returns></returns>
        public StatusDto RemoveIsaApiFilter(int serverId, ScriptingDto scriptingDto)
        {

            return null;
        }
        #endregion

        #endregion


        #region

        /// <summary>
        /// Check subscription detail to check whether DotNet is allwed to proceed or not
        /// </summary>
        /// <param name="uow"></param>
        /// <param name="licenseCustomerPlanId"></param>
        /// <param name="osTypeId"></param>
        /// <param name="scriptingType"></param>
        /// <returns></returns>
        private bool CheckDotNetStatusViaSubscriptionDetailForAddOn(IUnitOfWork uow, int licenseCustomerPlanId, int osTypeId, string scriptingType)
        {
            return true;
        }
        #endregion

        #endregion

        #region FTPUser

        #region ListAllFtpUsers
        public FtpUsersDto ListAllFtpUsers(FtpUserSearchDto searchDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // Each id of 0 means no filter on that field, so an all-zero search lists every
                // FTP user, sorted by user name.
                var users = scope.Repository<FtpUser>().Where(u => (searchDto.WebsiteId == 0 || u.WebsiteId == searchDto.WebsiteId)
                                                                    && (searchDto.ServerId == 0 || u.ServerId == searchDto.ServerId)
                                                                    && (searchDto.UserId == 0 || u.UserId == searchDto.UserId))
                    .OrderBy(u => u.UserName).Select(ToDto).ToList();
                return new FtpUsersDto { FtpUsers = users, TotalRecords = users.Count, IsSuccess = true };
            }
        }

        /// <summary>
        /// How many of the website's system users the search takes (after those it passes over).
        /// </summary>
        public int CheckSystemUser(int apiUserId, SystemUserDto systemUserDto)
        {
            var website = GetWebsiteDetails(systemUserDto.WebsiteId);
            var users = website == null ? null : ListSystemUsers(website)?.SystemUsers;
            // The count is what Skip and Take leave: 12 users with Skip 10 and Take 5 gives 2; no
            // website or no user list gives 0.
            return users == null ? 0 : users.Skip(systemUserDto.Skip).Take(systemUserDto.Take).Count();
        }

        /// <summary>
        /// How many of the website's FTP users the search takes (after those it passes over).
        /// </summary>
        public int CheckFtpUserCount(int websiteId, int apiUserId, FtpUserSearchDto searchDto)
        {
            // The search dto is changed in place, so the caller's WebsiteId is overwritten with
            // the given id.
            searchDto.WebsiteId = websiteId;
            // With 25 users, Skip 20 and Take 10 this returns 5.
            return ListAllFtpUsers(searchDto).FtpUsers.Skip(searchDto.Skip).Take(searchDto.Take).Count();
        }
        #endregion
        #region AddFtpUser
        public FtpUserDto AddFtpUser(FtpUserDto input)
        {
            var userName = (input.UserName ?? string.Empty).Trim().ToLowerInvariant();
            // A user name needs at least 3 characters after trimming and lower-casing, and only
            // letters, digits, underscores, hyphens and dots; char.IsLetterOrDigit also accepts
            // non-ASCII letters.
            if (userName.Length < 3 || !userName.All(c => char.IsLetterOrDigit(c) || c == '_' || c == '-' || c == '.'))
            {
                return Failed(input, WebsiteMessages.FtpUserNameInvalid);
            }
            if (string.IsNullOrEmpty(input.Password))
            {
                return Failed(input, WebsiteMessages.FtpUserPasswordRequired);
            }
            // The user must belong to a stored website, whose root folder bounds the user's path.
            var website = GetWebsiteDetails(input.WebsiteId);
            if (website == null)
            {
                return Failed(input, WebsiteMessages.WebsiteNotFound);
            }
            using (var scope = new UnitOfWorkScope())
            {
                var users = scope.Repository<FtpUser>();
                // User names are unique across all websites, compared ignoring case.
                if (users.FirstOrDefault(u => string.Equals(u.UserName, userName, StringComparison.OrdinalIgnoreCase)) != null)
                {
                    return Failed(input, string.Format(WebsiteMessages.FtpUserExists, userName));
                }
                input.UserName = userName;
                // A server id of 0 falls back to the website's own server.
                input.ServerId = input.ServerId == 0 ? website.ServerId : input.ServerId;
                // The user is kept to the website's folder, or a folder in it.
                input.PermittedPath = CombinePath(website.RootFolderPath, (input.PermittedPath ?? string.Empty).Trim('/', '\\'));
                // The account is created on the FTP server before the row is written; a refusal
                // returns without a row.
                var created = Endpoints.GetFtpEndpoint(input.ServerId).CreateFtpUser(new FtpUserPDto
                {
                    FtpServerType = input.FtpServerType,
                    UserName = userName,
                    Password = input.Password,
                    PermittedPath = input.PermittedPath,
                    DomainController = input.DomainController,
                    OuName = input.OuName,
                    DefaultFtpSite = input.DefaultFtpSite,
                    Read = input.Read,
                    Write = input.Write
                });
                if (created == null || !created.IsSucceed)
                {
                    return Failed(input, created?.StatusMessage ?? WebsiteMessages.FtpUserNotCreated);
                }
                // The row takes its owner from the website, and its home directory is the same
                // path the user was given.
                var entity = users.Insert(new FtpUser
                {
                    UserName = userName,
                    UserId = input.UserId,
                    OwnerId = website.OwnerId,
                    WebsiteId = website.WebsiteId,
                    ServerId = input.ServerId,
                    ServerRoleId = input.ServerRoleId,
                    PermittedPath = input.PermittedPath,
                    Description = input.Description,
                    HomeDirectory = input.PermittedPath,
                    CreatedBy = input.ApiUserId,
                    FtpUserDeleteable = true,
                    Read = input.Read,
                    Write = input.Write
                });
                scope.Commit();
                input.FtpUserId = entity.FtpUserId;
            }
            // The password is cleared from the returned dto so it is not sent back to the caller.
            input.Password = null;
            input.IsSuccess = true;
            input.Message = WebsiteMessages.FtpUserAdded;
            return input;
        }
        #endregion
        #region GetFtpUserDetails
        public FtpUserDto GetFtpUserDetails(int ftpUserId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var user = scope.Repository<FtpUser>().GetById(ftpUserId);
                return user == null ? null : ToDto(user);
            }
        }
        #endregion

        #region UpdateFtpUserPassword
        public StatsDto UpdateFtpUserPassword(UpdateFtpUserPasswordDto input)
        {
            var user = GetFtpUserDetails(input.FtpUserId);
            if (user == null)
            {
                return new StatsDto { Message = WebsiteMessages.FtpUserNotFound };
            }
            // The user name and server come from the stored record; the server type and domain
            // controller come from the request.
            var changed = Endpoints.GetFtpEndpoint(user.ServerId).ChangeFtpUserPassword(new FtpUserPDto { FtpServerType = input.FtpServerType, UserName = user.UserName, Password = input.Password, DomainController = input.DcName });
            // Success follows the endpoint's Result flag; no reply counts as failure with no
            // message.
            return new StatsDto { IsSuccess = changed != null && changed.Result, Message = changed?.ResultText };
        }
        #endregion

        #region UpdateFtpUserPermission
        public StatsDto UpdateFtpUserPermission(UpdateFtpUserPermissionDto input, FtpUserDto ftpUserDetails, string websiteName)
        {
            // The read and write flags are sent through the FTP endpoint's create call, together
            // with the user's stored path.
            var set = Endpoints.GetFtpEndpoint(ftpUserDetails.ServerId).CreateFtpUser(new FtpUserPDto { FtpServerType = ftpUserDetails.FtpServerType, UserName = ftpUserDetails.UserName, PermittedPath = ftpUserDetails.PermittedPath, Read = input.Read, Write = input.Write });
            if (set != null && set.IsSucceed)
            {
                using (var scope = new UnitOfWorkScope())
                {
                    // Only the read and write columns change, and only after the server accepted
                    // the new flags.
                    scope.Execute(@"UPDATE ""ftpuser"" SET ""read"" = @read, ""write"" = @write WHERE ""ftpuserid"" = @id", new { read = input.Read, write = input.Write, id = ftpUserDetails.FtpUserId });
                    scope.Commit();
                }
            }
            return new StatsDto { IsSuccess = set != null && set.IsSucceed, Message = set?.StatusMessage };
        }
        #endregion
        #region UpdateFtpUserStatus
        public StatsDto UpdateFtpUserStatus(FtpUserDto input)
        {
            var user = GetFtpUserDetails(input.FtpUserId);
            if (user == null)
            {
                return new StatsDto { Message = WebsiteMessages.FtpUserNotFound };
            }
            // Any non-zero IsDisabled disables the account; zero enables it.
            var changed = Endpoints.GetFtpEndpoint(user.ServerId).EnableDisableFtpUser(new FtpUserPDto { FtpServerType = input.FtpServerType, UserName = user.UserName, IsDisabled = input.IsDisabled != 0 });
            if (changed != null && changed.Result)
            {
                using (var scope = new UnitOfWorkScope())
                {
                    // The stored value is the integer as given, written only after the server made
                    // the change.
                    scope.Execute(@"UPDATE ""ftpuser"" SET ""isdisabled"" = @disabled WHERE ""ftpuserid"" = @id", new { disabled = input.IsDisabled, id = input.FtpUserId });
                    scope.Commit();
                }
            }
            return new StatsDto { IsSuccess = changed != null && changed.Result, Message = changed?.ResultText };
        }
        #endregion
        #region DeleteFtpUser
        /// <summary>
        /// fromWebsite defaults to false.
        /// </summary>
        public StatusDto DeleteFtpUser(int apiUserId, FtpUserDto ftpUserDetails, bool fromWebsite = false)
        {
            // The account is removed on the FTP server first; a refusal or no reply returns
            // without touching the row.
            var removed = Endpoints.GetFtpEndpoint(ftpUserDetails.ServerId).DeleteFtpUser(ftpUserDetails.FtpServerType, ftpUserDetails.UserName, ftpUserDetails.DomainController);
            if (removed == null || !removed.IsSucceed)
            {
                return ToStatus(removed);
            }
            using (var scope = new UnitOfWorkScope())
            {
                scope.Repository<FtpUser>().Delete(ftpUserDetails.FtpUserId);
                scope.Commit();
            }
            return new StatusDto { IsSuccess = true, Message = WebsiteMessages.FtpUserDeleted };
        }
        #endregion
        #endregion

        #region SystemUsers

        /// <summary>
        /// Get Only System Users List
        /// </summary>
        /// <param name="websiteDetails"></param>
        /// <returns></returns>
        public SystemUsersDto ListSystemUsers(WebsiteDto websiteDetails)
        {
            return null;
        }

        private SystemUsersDto AppendConcatedUserNames(int serverId, string appPoolName, SystemUsersDto systemUsers, string websiteReference)
        {

            return null;
        }
        #endregion

        #region CheckCredentials

        #region GetAclPermissions

        /// <summary>
        /// The users' rights on a folder of the web server.
        /// </summary>
        public UserPermissionsDto GetAclPermissions(int serverId, string folderPath)
        {
            // The rights are read from the web server for the folder path as given.
            var acl = WebServer(serverId).GetAclPermissions(folderPath);
            // IsSuccess reports whether the server answered; with no answer the list of
            // permissions is empty.
            return new UserPermissionsDto
            {
                IsSuccess = acl != null,
                ModifiedPath = folderPath,
                UserPermissions = (acl?.UserPermissions ?? new List<FolderSecurityPDto>())
                    .Select(p => new UserPermissionDto { UserName = p.UserName, Permission = p.Permission, ApplyTo = p.ApplyTo }).ToList()
            };
        }

        #endregion
        #region SetAclPermissions


        /// <summary>
        /// Gives the trustee (or each user named) the rights asked for on the folder: the final
        /// permission when one is given, else the rights ticked.
        /// </summary>
        public ReturnPermissionsStatusDto SetAclPermissions(int serverId, PermissionsDto permissionsDto)
        {
            var rights = permissionsDto.PermissionsToSet;
            // A non-empty FinalPermission is used as it stands; otherwise the ticked rights are
            // joined in a fixed order, so Read and Write give "Read,Write", and no rights at all
            // give an empty string.
            var permission = !string.IsNullOrEmpty(permissionsDto.FinalPermission) ? permissionsDto.FinalPermission
                : rights == null ? string.Empty
                : string.Join(",", new[] { rights.FullControl ? "FullControl" : null, rights.Modify ? "Modify" : null, rights.Read ? "Read" : null,
                    rights.Write ? "Write" : null, rights.Execute ? "Execute" : null, rights.Delete ? "Delete" : null }.Where(r => r != null));
            // The named users and the trustee form one list, with empty names dropped and exact
            // duplicates merged.
            var users = (permissionsDto.Users ?? new List<string>()).Concat(new[] { permissionsDto.Trustee }).Where(u => !string.IsNullOrEmpty(u)).Distinct().ToList();
            var result = new ReturnPermissionsStatusDto { FolderPath = permissionsDto.FolderPath, Permission = permission, ApplyTo = permissionsDto.Inheritence };
            // With nobody named, nothing is sent to the server and the result fails.
            if (users.Count == 0)
            {
                result.Message = "No user is named.";
                return result;
            }
            var webServer = WebServer(serverId);
            foreach (var user in users)
            {
                // Each user gets the same permission and inheritance on the folder, one call per
                // user.
                var set = ToStatus(webServer.SetPermissions(new FolderSecurityPDto { FolderPath = permissionsDto.FolderPath, UserName = user, Permission = permission, ApplyTo = permissionsDto.Inheritence }));
                if (!set.IsSuccess)
                {
                    // The first failure stops the loop; users handled before it keep their new
                    // rights.
                    result.Message = set.Message;
                    return result;
                }
            }
            // On success the result names every user the rights were given to, separated by
            // commas.
            result.UserName = string.Join(",", users);
            result.IsSuccess = true;
            return result;
        }

        #endregion
        #region IsValidOsUser Check

        public bool IsValidOsUser(string userName, WebsiteDto websiteDetails)
        {
            return true;
        }
        #endregion

        #endregion

        #region Utilities

        #region GetWebsiteBandwidthUsage

        public double GetWebsiteBandwidthUsage(int serverId, string websiteName)
        {

            return 0;

        }
        #endregion
        #endregion

        #region Helpers

        /// <summary>
        /// The resource a sold plan counts websites in.
        /// </summary>
        private const string ResourceWebsites = "Websites";

        /// <summary>
        /// Role id of the host (UserRoleEnum.Host), which is not bound by a quota.
        /// </summary>
        private const int HostRoleId = 1;

        private IWebServerEndpoint WebServer(int serverId)
        {
            // Every web server call in this class goes through this method, so all of them use the
            // Endpoints source.
            return Endpoints.GetWebServerEndpoint(serverId);
        }

        /// <summary>
        /// A host name of letters, digits and hyphens in dot-separated labels (at least two), as
        /// websites, host headers and parked domains are named.
        /// </summary>
        public static bool IsValidHostName(string name)
        {
            // An empty name or one longer than 253 characters is refused before it is split.
            if (string.IsNullOrEmpty(name) || name.Length > 253)
            {
                return false;
            }
            var labels = name.Split('.');
            // Each label must be 1 to 63 characters of ASCII letters, digits or hyphens, not
            // starting or ending with a hyphen; "localhost" fails for having one label, "a..com"
            // for an empty label, "-a.com" for a leading hyphen.
            return labels.Length >= 2 && labels.All(l => l.Length > 0 && l.Length <= 63 && !l.StartsWith("-") && !l.EndsWith("-")
                                                          && l.All(c => (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || char.IsDigit(c) || c == '-'));
        }

        /// <summary>
        /// Why a binding can't be made (a port outside 1-65535, an address that is neither "*" nor
        /// an IPv4 address), or null when it can.
        /// </summary>
        public static string ValidateBinding(string ipAddress, int port)
        {
            // Port 0, negative ports and ports above 65535 are refused with the port in the
            // message.
            if (port < 1 || port > 65535)
            {
                return string.Format(WebsiteMessages.BindingPortInvalid, port);
            }
            System.Net.IPAddress address;
            // IPAddress.TryParse also accepts short forms such as "10.1", so the address must also
            // be IPv4 and have exactly three dots; "::1" fails on the family and "10.1" on the dot
            // count.
            if (ipAddress != "*" && !(System.Net.IPAddress.TryParse(ipAddress, out address) && address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork && ipAddress.Count(c => c == '.') == 3))
            {
                return string.Format(WebsiteMessages.BindingIpInvalid, ipAddress);
            }
            return null;
        }

        private static string CombinePath(string folder, string name)
        {
            // An empty name returns the folder unchanged, so an empty sub-path leaves a path at
            // the folder itself.
            if (string.IsNullOrEmpty(name)) return folder;
            // An empty folder returns the name alone; CreateWebsite gets the bare site name when
            // no webspace is set.
            if (string.IsNullOrEmpty(folder)) return name;
            // The separator follows the folder's style: a folder containing a backslash gets "\",
            // any other gets "/".
            var separator = folder.Contains("\\") ? "\\" : "/";
            // Trailing separators on the folder are dropped first, so "D:\Sites\" and
            // "example.com" give "D:\Sites\example.com" without a doubled separator.
            return folder.TrimEnd('/', '\\') + separator + name;
        }

        private static T Failed<T>(T result, string message) where T : StatusDto
        {
            // The same object is marked failed and returned, so the caller's other fields survive,
            // and the generic type keeps the dto's own type.
            result.IsSuccess = false;
            result.Message = message;
            return result;
        }

        private static StatusDto ToStatus(StatusPDto status)
        {
            // No reply becomes a failure with the no-answer message; otherwise success and message
            // come from the server's reply.
            return new StatusDto
            {
                IsSuccess = status != null && status.IsSucceed,
                Message = status == null ? WebsiteMessages.WebServerNoAnswer : status.StatusMessage
            };
        }

        private static ScriptingPDto ToPDto(ScriptingDto scripting)
        {
            // Only the names, pool, runtime version and PHP version are carried to the server
            // record.
            return new ScriptingPDto { WebsiteName = scripting.WebsiteName, VirtualDirectoryName = scripting.VirtualDirectoryName, ApplicationPoolName = scripting.ApplicationPoolName, ManagedRuntimeVersion = scripting.ManagedRuntimeVersion, PHPVersion = scripting.PHPVersion };
        }

        private static WebsitePDto ToPDto(WebsiteDto website)
        {
            // Port is cast from the dto's unsigned value to int for the server record.
            return new WebsitePDto
            {
                WebsiteName = website.WebsiteName,
                ServerIp = website.ServerIp,
                IpAddress = website.IpAddress,
                Port = (int)website.Port,
                RootFolderPath = website.RootFolderPath,
                WwwFolder = website.WwwFolder,
                LogFolder = website.LogFolder,
                ApplicationPoolName = website.ApplicationPoolName,
                WebserverConfigFile = website.WebserverConfigFile,
                HttpRedirect = website.HttpRedirect,
                RedirectExactUrl = website.RedirectExactUrl,
                RedirectChildOnly = website.RedirectChildOnly,
                RedirectPermanent = website.RedirectPermanent,
                DefaultDocuments = website.DefaultDocuments,
                DefaultDocEnabled = website.DefaultDocEnabled,
                DirectoryBrowsing = website.DirectoryBrowsing,
                ReadPermission = website.ReadPermission,
                WritePermission = website.WritePermission,
                ScriptPermission = website.ScriptPermission,
                ExecPermission = website.ExecPermission,
                AllowAnonymous = website.AllowAnonymous,
                IntegratedAuthentication = website.IntegratedAuthentication
            };
        }

        private static ApplicationPoolPDto ToPDto(ApplicationPoolDto pool)
        {
            // Every pool setting is copied, so a create sends the full set the dto holds.
            return new ApplicationPoolPDto
            {
                ApplicationPoolName = pool.ApplicationPoolName,
                ApplicationPoolIdentity = pool.ApplicationPoolIdentity,
                ManagedRuntimeVersion = pool.ManagedRuntimeVersion,
                ManagedPipeLineMode = pool.ManagedPipeLineMode,
                MaxVirtualMemory = pool.MaxVirtualMemory,
                MaxUsedMemory = pool.MaxUsedMemory,
                MaxCpuUsage = pool.MaxCpuUsage,
                CpuUsageRefreshTime = pool.CpuUsageRefreshTime,
                CpuUsageExceedAction = pool.CpuUsageExceedAction
            };
        }

        private static VirtualDirectoryDto ToDto(VirtualDirectoryPDto directory)
        {
            // Exists is set to true because the record came from a directory the server reported.
            return new VirtualDirectoryDto
            {
                WebsiteName = directory.WebsiteName,
                VirtualDirectoryName = directory.VirtualDirectoryName,
                VirDirectoryRootPath = directory.VirDirectoryRootPath,
                ApplicationPoolName = directory.ApplicationPoolName,
                Exists = true
            };
        }

        private static FtpUserDto ToDto(FtpUser user)
        {
            // UserName and FtpUserName both take the stored user name; no password is kept or
            // returned.
            return new FtpUserDto
            {
                FtpUserId = user.FtpUserId,
                UserId = user.UserId,
                OwnerId = user.OwnerId,
                WebsiteId = user.WebsiteId,
                UserName = user.UserName,
                FtpUserName = user.UserName,
                PermittedPath = user.PermittedPath,
                Description = user.Description,
                IsDisabled = user.IsDisabled,
                ServerId = user.ServerId,
                ServerRoleId = user.ServerRoleId,
                Read = user.Read,
                Write = user.Write
            };
        }

        #endregion
    }
}
