using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Common.Helpers;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Constant;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.Dns;

namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class DnsController : BaseController
    {
        private readonly DnsServiceClient _dnsServiceClient;
        private readonly WebsitesServiceClient _websitesServiceClient;
        public DnsController()
        {
            _dnsServiceClient = new DnsServiceClient();
            _websitesServiceClient = new WebsitesServiceClient();
        }



        #region Reseller DNS



        /// <summary>
        /// Used to add reseller dns on server
        /// </summary>
        /// <param name="ownerId">user id of reseller</param>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddResellerDns(int ownerId = 0)
        {
            return View(new ResellerDnsModel() { OwnerId = ownerId });
        }


        /// <summary>
        /// Used to set reseller dns on server
        /// </summary>
        /// <param name="resellerDnsModel">model reseller DNS</param>
        [HttpPost]
        public ActionResult SetResellerDns(ResellerDnsModel resellerDnsModel)
        {
            if (ModelState.IsValid)
            {
                var resellerDNSModel = new ResellerDnsModel()
                        {
                            OwnerId = resellerDnsModel.OwnerId > 0 ? resellerDnsModel.OwnerId : UserContext.UserId,
                            PNameServer = resellerDnsModel.PNameServer,
                            SNameServer = resellerDnsModel.SNameServer,
                            NameServer3 = resellerDnsModel.NameServer3,
                            NameServer4 = resellerDnsModel.NameServer4,
                            EmailAddress = resellerDnsModel.EmailAddress
                        };

                var result = _dnsServiceClient.SetResellerDns(resellerDNSModel);

                if (result.IsSuccess)
                {
                    return PartialView("_ResponseMessage");
                }
                switch (result.ErrorCode)
                {
                    case "Conflict":
                        return PartialView("_ResponseMessage", new ResponseModel { IsSuccess = false, Message = Localizer.T("dns-zone", "ExceptionCannotSaveDNSZoneName") });

                    default:
                        return PartialView("_ResponseMessage", new ResponseModel { IsSuccess = false, Message = result.ErrorDesc ?? Localizer.T("dns-zone", "ErrorUnknownErrorsPleaseContactSupport") });
                }
            }
            return PartialView("_ResponseMessage", new ResponseModel { IsSuccess = false, Message = string.Join(" ", ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage)) });
        }


        #endregion


        #region User DNS


        /// <summary>
        /// Used to dislpay dns zones for admin
        /// </summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(string userName = Stings.Empty)
        {
            ViewBag.Username = userName;
            return View(new DnsZoneSearchModel { OwnerName = userName });
        }

        /// <summary>
        /// Used to list Dns Zones using jqgrid search and sort
        /// </summary>
        public PartialViewResult ListDnsZones(DnsZoneSearchModel searchModel)
        {
            DnsZonesModel dnsZoneResult = _dnsServiceClient.GetDnsZones(searchModel);

            ViewBag.LastSortColumn = string.IsNullOrEmpty(searchModel.SortBy) ? "Created" : searchModel.SortBy;
            ViewBag.LastSortOrder = string.IsNullOrEmpty(searchModel.SortOrder) ? "DESC" : searchModel.SortOrder;
            return PartialView("_ListingGridInformation", dnsZoneResult ?? new DnsZonesModel { DnsZones = new List<DnsZoneModel>() });
        }

        /// <summary>
        /// Used to add dns zone
        /// </summary>
        /// <param name="WebsiteId">if provided then website name will be autometically added to dns zone</param>
        /// <param name="webSiteDashBoard">True if called from website dashboard</param>
        [ValidateRights("Dns-AddDnsZone", PermissionActions.Alert)]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddDnsZone(int websiteId = 0, bool webSiteDashBoard = false)
        {
            var dnsModel = new DnsZoneModel();
            ViewBag.WebSiteDashBoard = webSiteDashBoard;
            // The servers with a DNS role, one of which holds the zone.
            ViewBag.DnsServers = (new ServersServiceClient().GetAllServers(new Models.Servers.ServersSearchModel { ServerRole = "DNS", PageSize = 100 })?.Servers
                                  ?? new List<Models.Servers.ServerModel>()).ToList();
            if (websiteId > 0)
            {
                var website = _websitesServiceClient.GetWebsiteDetails(websiteId);
                if (website != null)
                {
                    dnsModel.DnsZoneName = website.WebsiteName;
                    dnsModel.WebsiteId = websiteId;
                }
            }
            return View(dnsModel);
        }

        /// <summary>
        /// Used to update dns zone
        /// </summary>
        /// <param name="dnsZoneId">selected record's dnsZoneId</param>
        /// <param name="webSiteDashBoard">True if funcation called from website dashboard</param>
        /// <param name="errorCode">True if function is called after invalid input from the deatil page</param>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult UpdateDnsZone(int dnsZoneId, bool webSiteDashBoard = false, string errorCode = Stings.Empty)
        {
            var dnsZoneDetail = _dnsServiceClient.GetDnsZone(dnsZoneId);
            ViewBag.WebSiteDashBoard = webSiteDashBoard;
            if (errorCode != Stings.Empty)
            {
                ViewBag.ErrorMessage = errorCode == "Conflict" ? Localizer.T("dns-zone", "ExceptionCannotSaveDNSZoneName") : Localizer.T("dns-zone", "ErrorUnknownErrorsPleaseContactSupport");
            }
            return View(dnsZoneDetail);
        }

        /// <summary>
        /// Used to save new dns zone
        /// </summary>
        [HttpPost]
        public ActionResult SetDnsZone(DnsZoneModel dnsModel)
        {
            if (ModelState.IsValid)
            {
                var dnsZone = new DnsZoneModel()
                    {
                        DnsZoneName = dnsModel.DnsZoneName,
                        ServerRoleId = dnsModel.ServerRoleId,
                        WebsiteId = dnsModel.WebsiteId,
                        WebServerIp = dnsModel.WebServerIp,
                        MailServerIp = dnsModel.MailServerIp,
                        OwnerId = dnsModel.CreateForMe || dnsModel.OwnerId == 0 ? UserContext.UserId : dnsModel.OwnerId,
                    };
                var result = _dnsServiceClient.SetDnsZone(dnsZone);

                if (result.IsSuccess)
                {
                    return PartialView("_ResponseMessage");
                }
                // The back end's reason (the zone held already, the DNS server's answer) is shown as it comes.
                return PartialView("_ResponseMessage", new ResponseModel { IsSuccess = false, Message = result.ErrorDesc ?? Localizer.T("dns-zone", "ErrorCouldNotSaveDNSZone") });
            }
            return PartialView("_ResponseMessage", new ResponseModel { IsSuccess = false, Message = string.Join(" ", ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage)) });
        }

        /// <summary>
        /// Used to update dns zone
        /// </summary>
        [HttpPost]
        public ActionResult UpdateDnsZone(UpdateDnsZoneModel dnsModel)
        {
            if (ModelState.IsValid)
            {
                var dnsZone = new UpdateDnsZoneModel()
                {
                    DnsZoneId = dnsModel.DnsZoneId,
                    DnsZoneName = dnsModel.DnsZoneName,
                    ZoneSettings = dnsModel.ZoneSettings,
                    SaveReload = dnsModel.SaveReload,
                    OwnerId = UserContext.UserId,
                };
                var result = _dnsServiceClient.UpdateDnsZone(dnsZone);
                if (result.IsSuccess)
                {
                    return PartialView("_ResponseMessage", new ResponseModel { IsSuccess = true, Message = Localizer.T("dns-zone", "SuccessSavedSuccessfully") });
                }
                return PartialView("_ResponseMessage", new ResponseModel { IsSuccess = false, Message = result.ErrorDesc ?? Localizer.T("dns-zone", "ErrorCannotSaveDNSZoneName") });
            }
            return PartialView("_ResponseMessage", new ResponseModel { IsSuccess = false, Message = string.Join(" ", ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage)) });
        }

        /// <summary>
        /// Used to dete dnszone
        /// </summary>
        /// <param name="dnsZoneId">selectedd record's dnszone Id</param>
        public ActionResult DeleteDnsZone(int dnsZoneId)
        {
            var result = _dnsServiceClient.DeleteDnsZone(dnsZoneId);
            if (result.IsSuccess)
            {
                return PartialView("_ResponseMessage", new ResponseModel { IsSuccess = true, Message = Localizer.T("dns-zone", "MessageDeleted") });
            }
            return PartialView("_ResponseMessage", new ResponseModel { IsSuccess = false, Message = result.ErrorDesc ?? Localizer.T("dns-zone", "ErrorUnknownErrorsPleaseContactSupport") });
        }


        /// <summary>
        /// Used to add website zone and redirect to create dns zone if not  found
        /// </summary>
        /// <param name="dnsZoneName">zone name that will be checked in dns zone table</param>
        public ActionResult AddWebsiteDnsZone(string dnsZoneName)
        {
            var dnsZone = _dnsServiceClient.GetDnsZoneByName(dnsZoneName);
            if (dnsZone != null)
            {
                return Json(new { Message = true, ErrorMessage = string.Empty, Success = true }, JsonRequestBehavior.AllowGet);
            }
            return Json(new { Message = string.Empty, ErrorMessage = Localizer.T("dns-zone", "messageNoDnsZone"), Success = true }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Used to list dns zone assosiated with website
        /// </summary>
        /// <param name="dnsZoneName">used to find dnszones owned by other users||used for partial checking</param>
        public PartialViewResult ListWebsiteDnsZones(string dnsZoneName, int websiteId)
        {
            var dnsZoneListResult = _dnsServiceClient.GetDnsZoneByNameExact(dnsZoneName, websiteId);
            
            var dnsZoneModelResult = new List<DnsZoneModel>();
            if (dnsZoneListResult != null && dnsZoneListResult.UserDnsZones != null)
            {
                foreach (var userDnsZone in dnsZoneListResult.UserDnsZones)
                {
                    var dnsZoneModel = new DnsZoneModel
                    {
                        DnsZoneId = userDnsZone.DnsZoneId,
                        DnsZoneName = userDnsZone.DnsZoneName,
                        UserName = userDnsZone.UserName
                    };
                    dnsZoneModelResult.Add(dnsZoneModel);

                }
            }
            return PartialView("_ListSecondLevelDnsZones", dnsZoneModelResult);
        }

        /// <summary>
        /// Used to list dns zone of user
        /// </summary>
        /// <param name="userId">user id of owner</param>
        /// <param name="userName">name of owner used t create and displat dns zone inet</param>
        public PartialViewResult ListUserDnsZones(int userId, string userName)
        {

            var result = _dnsServiceClient.GetOwnerDnsZones(userId);

            var dnsZoneModelResult = new List<DnsZoneModel>();
            if (result != null && result.UserDnsZones != null)
            {
                foreach (var userDnsZone in result.UserDnsZones)
                {
                    var dnsZoneModel = new DnsZoneModel
                    {
                        DnsZoneId = userDnsZone.DnsZoneId,
                        DnsZoneName = userDnsZone.DnsZoneName,
                        UserName = userDnsZone.UserName
                    };
                    dnsZoneModelResult.Add(dnsZoneModel);

                }
            }
            dnsZoneModelResult.Insert(0, new DnsZoneModel { UserName = userName });
            return PartialView("_ListFirstLevelDnsZones", dnsZoneModelResult);
        }


        #endregion

    }




}
