using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Mvc;
using DynamicExpresso;
using BRARENEX.Common;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Memberships.Helper;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Constant;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Common.StaticMethod;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.Dns;
using BRARENEX.Web.Models.Management;
using BRARENEX.Web.Models.UserDatabase;
using Microsoft.Web.Administration;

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
                            OwnerId = resellerDnsModel.OwnerId,
                            ResellerDnsZoneName1 = resellerDnsModel.ResellerDnsZoneName1,
                            ResellerDnsZoneName2 = resellerDnsModel.ResellerDnsZoneName2,
                            ResellerIpAddress = resellerDnsModel.ResellerIpAddress
                        };

                var errorCode = _dnsServiceClient.SetResellerDns(resellerDNSModel);

                if (errorCode == Score.Data.Constants.ErrorCode.Success)
                {
                    return PartialView("_ResponseMessage");
                }
                switch (errorCode)
                {
                    case Score.Data.Constants.ErrorCode.DnsZoneExists:
                        return PartialView("_ResponseMessage", new ResponseModel { IsSuccess = false, Message = ResourceHelper.GetResourceValueByName(ResourceFile.CommonResource, Resource.ExceptionCannotSaveDNSZoneName) });
                    case Score.Data.Constants.ErrorCode.InvalidIpAddress:
                        return PartialView("_ResponseMessage", new ResponseModel { IsSuccess = false, Message = ResourceHelper.GetResourceValueByName(ResourceFile.CommonResource, Resource.ExceptionInvalidIpAddress) });

                    default:
                        return PartialView("_ResponseMessage", new ResponseModel { IsSuccess = false, Message = ResourceHelper.GetResourceValueByName(ResourceFile.CommonResource, Resource.ErrorUnknownErrorsPleaseContactSupport) });
                }
            }
            return PartialView("_ResponseMessage", new ResponseModel { IsSuccess = false, Message = ResourceHelper.GetResourceValueByName(ResourceFile.CommonResource, Resource.ErrorUnknownErrorsPleaseContactSupport) });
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
            return View(new DnsZoneListingModel { DnsZoneSearchModel = new DnsZoneSearchModel { SelectedUser = userName } });
        }

        /// <summary>
        /// Used to list Dns Zones using jqgrid search and sort
        /// </summary>
        public PartialViewResult ListDnsZones(DnsZoneSearchModel searchModel)
        {
            DnsZoneResult dnsZoneResult = _dnsServiceClient.GetDnsZones(new DnsZoneFilter
            {
                FirstRecord = searchModel.FirstRecord,
                IsPaging = searchModel.IsForExport ? false : true,
                LastRecord = searchModel.LastRecord,
                PageNo = searchModel.PageNo,
                PageSize = searchModel.PageSize,
                SortDirection = searchModel.SortDirection,
                SortColumn = searchModel.SortColumn,
                DnsZoneName = searchModel.DnsZoneName,
                Comment = searchModel.Comment,
                SelectedUser = searchModel.SelectedUser,
                UserId = UserContext.UserId,
                HierarchyLevel = UserContext.HierarchyLevel,
                RoleId = UserContext.RoleId
            });


            var dnsZoneList = new List<DnsZoneModel>();
            if (dnsZoneResult != null && dnsZoneResult.DnsZones != null)
            {
                foreach (var dnsZone in dnsZoneResult.DnsZones)
                {
                    dnsZoneList.Add(new DnsZoneModel()
                    {
                        DnsZoneId = dnsZone.DnsZoneId,
                        DnsZoneName = dnsZone.DnsZoneName,
                        UserName = dnsZone.UserName,
                        DnsTracode = dnsZone.DnsTracode,
                        Owner = dnsZone.Owner,
                        Comment = dnsZone.Comment
                    });
                }
            }


            var gridModel = new GridModel<DnsZoneModel>
            {
                rows = dnsZoneList,
                page = searchModel.PageNo,
                pageSize = searchModel.PageSize,
                records = dnsZoneResult.TotalCount,
                SortColumn = searchModel.SortColumn,
                SortDirection = searchModel.SortDirection
            };
            ViewBag.LastSortColumn = string.IsNullOrEmpty(searchModel.SortColumn) ? "Created" : searchModel.SortColumn;
            ViewBag.LastSortOrder = string.IsNullOrEmpty(searchModel.SortDirection) ? "DESC" : searchModel.SortDirection;
            if (searchModel.IsForExport == false)
            {
                return PartialView("_ListingGridInformation", gridModel);
            }
            DynamicExporter.ExportToExcel(gridModel);
            return null;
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
            if (websiteId > 0)
            {
                var website = _websitesServiceClient.GetWebsite(websiteId, UserContext.UserId);
                if (website != null && website.Website != null)
                {
                    dnsModel.DnsZoneName = website.Website.WebsiteName;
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
            var dnsZoneDetail = _dnsServiceClient.GetDnsZone(dnsZoneId, UserContext.UserId);
            ViewBag.WebSiteDashBoard = webSiteDashBoard;
            if (errorCode != Stings.Empty)
            {
                SetErrorMessage(errorCode == ErrorCodes.DnsZoneExists ? ResourceHelper.GetResourceValueByName(ResourceFile.CommonResource, Resource.ExceptionCannotSaveDNSZoneName) : ResourceHelper.GetResourceValueByName(ResourceFile.CommonResource, Resource.ErrorUnknownErrorsPleaseContactSupport));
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
                        Comment = dnsModel.Comment,
                        Owner = UserContext.UserId,
                    };
                var errorCode = _dnsServiceClient.SetDnsZone(dnsZone);

                if (errorCode == Score.Data.Constants.ErrorCode.Success)
                {
                    return PartialView("_ResponseMessage");
                }
                switch (errorCode)
                {
                    case Score.Data.Constants.ErrorCode.DnsZoneExists:
                        return PartialView("_ResponseMessage", new ResponseModel { IsSuccess = false, Message = ResourceHelper.GetResourceValueByName(ResourceFile.CommonResource, Resource.ErrorCouldNotSaveDNSZone) });
                    default:
                        return PartialView("_ResponseMessage", new ResponseModel { IsSuccess = false, Message = ResourceHelper.GetResourceValueByName(ResourceFile.CommonResource, Resource.ErrorUnknownErrorsPleaseContactSupport) });
                }
            }
            return PartialView("_ResponseMessage", new ResponseModel { IsSuccess = false, Message = ResourceHelper.GetResourceValueByName(ResourceFile.CommonResource, Resource.ErrorUnknownErrorsPleaseContactSupport) });
        }

        /// <summary>
        /// Used to update dns zone
        /// </summary>
        [HttpPut]
        public ActionResult UpdateDnsZone(UpdateDnsZoneModel dnsModel)
        {
            if (ModelState.IsValid)
            {
                var dnsZone = new DnsZoneModel()
                {
                    DnsZoneId = dnsModel.DnsZoneId,
                    DnsZoneName = dnsModel.DnsZoneName,
                    Comment = dnsModel.Comment,
                    Owner = UserContext.UserId,
                };
                var errorCode = _dnsServiceClient.UpdateDnsZone(dnsZone);
                if (errorCode == Score.Data.Constants.ErrorCode.Success)
                {
                    return PartialView("_ResponseMessage", new ResponseModel { IsSuccess = true, Message = ResourceHelper.GetResourceValueByName(ResourceFile.CommonResource, Resource.SuccessSavedSuccessfully) });
                }
                switch (errorCode)
                {
                    case Score.Data.Constants.ErrorCode.DnsZoneExists:
                        return PartialView("_ResponseMessage", new ResponseModel { IsSuccess = false, Message = ResourceHelper.GetResourceValueByName(ResourceFile.CommonResource, Resource.ErrorCannotSaveDNSZoneName) });
                    default:
                        break;
                }
            }
            return PartialView("_ResponseMessage", new ResponseModel { IsSuccess = false, Message = ResourceHelper.GetResourceValueByName(ResourceFile.CommonResource, Resource.ErrorUnknownErrorsPleaseContactSupport) });
        }

        /// <summary>
        /// Used to dete dnszone
        /// </summary>
        /// <param name="dnsZoneId">selectedd record's dnszone Id</param>
        public ActionResult DeleteDnsZone(int dnsZoneId)
        {
            var errorCode = _dnsServiceClient.DeleteDnsZone(dnsZoneId);
            switch (errorCode)
            {
                case Score.Data.Constants.ErrorCode.Success:
                    return PartialView("_ResponseMessage", new ResponseModel { IsSuccess = true, Message = ResourceHelper.GetResourceValueByName(ResourceFile.CommonResource, Resource.MessageDeleted) });
                case Score.Data.Constants.ErrorCode.ForeignKeyViolation:
                    return PartialView("_ResponseMessage", new ResponseModel { IsSuccess = false, Message = ResourceHelper.GetResourceValueByName(ResourceFile.CommonResource, Resource.ErrorDnsZoneDeleteForeignKey) });
                default:
                    return PartialView("_ResponseMessage", new ResponseModel { IsSuccess = false, Message = ResourceHelper.GetResourceValueByName(ResourceFile.CommonResource, Resource.ErrorUnknownErrorsPleaseContactSupport) });
            }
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
            return Json(new { Message = string.Empty, ErrorMessage = Resources.JsResource.messageNoDnsZone, Success = true }, JsonRequestBehavior.AllowGet);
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

            var result = _dnsServiceClient.GetOwnerDnsZones(userId, UserContext.UserId);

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
