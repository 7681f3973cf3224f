/*
 * Serves the NAT IP address pages: a landing page, a paged partial list, an add form with its save
 * handler, a delete endpoint and a JSON list of eligible servers. Each action calls
 * NatIpAddressServiceClient for the mappings and reads the server list from WorkContext. The add
 * form and the save handler fill the Servers list the same way, so a form that fails to save can
 * be shown again with its choices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Constant;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Common.ViewModels;
using BRARENEX.Web.Constants;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.NatIpAddress;
using BRARENEX.Web.Models.Servers;
using Newtonsoft.Json;
using Formatting = Newtonsoft.Json.Formatting;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Read-only session state lets concurrent requests from one session run without waiting on a
    /// session write lock.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class NatIpAddressController : BaseController
    {
        private readonly NatIpAddressServiceClient _natIpAddressServiceClient;
        public NatIpAddressController() : base(ClientType.List)
        {
            _natIpAddressServiceClient = new NatIpAddressServiceClient();
        }
      
        //View NatIp Address Page
        [LayoutInjecter(Layouts.List)]
        public ActionResult NatIpAddressesIndex()
        {
            // Records the NAT IP address menu entry as the user's current view before the shared
            // landing view is rendered.
            LoggedInUser.CurrentViewUser = NavigationMenuConst.NatIpAddress;
            return View(LayOutManager.CustomerPortalLandingView);
        }

        //List NatIp Address
        public PartialViewResult ListNatIpAddresses(NatIpAddressSearchModel ipAddressSearchDetail)
        {
            // Only non-null field search models become filters.
            var request = new DataSourceManager<NatIpAddressSearchModel>
            {
                Model = ipAddressSearchDetail,
                FilterFields = GetFieldSearchModels(ipAddressSearchDetail).Where(fs => fs != null).ToList()
            };
            // Object initializers assign in order, so GetAll runs before request.Pager.Total and
            // the layout are read, and any values the call sets on request are the ones reported.
            var natIpAddressesModel = new NatIpAddressesModel
            {
                NatIpAddresses = _natIpAddressServiceClient.GetAll(request).ToList(),
                TotalCount = request.Pager.Total,
                Layout = request.LayoutManager.ListLayout,
            };
            return PartialView(PartialListView.List, natIpAddressesModel);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddNatIpAddress()
        {
            // Servers are listed with the highest ServerId first, and ActionType Save marks the
            // form as a new entry.
            var natIpAddressModel = new NatIpAddressModel()
            {
                Servers =
                    WorkContext.CurrentHost.Servers.Select(h => new ServerModel(h)).OrderByDescending(n => n.ServerId)
                        .ToList(),
                ActionType = ActionType.Save
            };
            return View(natIpAddressModel);
        }
        [HttpPost]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult SaveIpAddress(NatIpAddressModel model)
        {
            // A missing NatAutoGenerate value is saved as false.
            if (model.NatAutoGenerate == null)
                model.NatAutoGenerate = false;
            var server = WorkContext.CurrentHost.Servers.FirstOrDefault(s => s.ServerId == model.ServerId);
            // no NetworkSettings page serves this panel: the mapping is saved here, a refusal shown on the form
            if (server != null && ModelState.IsValid)
            {
                // Only IsIPv6 == 1 selects the IPv6 fields; any other value, 0 included, takes the
                // IPv4 pair.
                model.ExternalIpAddress = model.IsIPv6 == 1 ? model.IPv6ExternalIpAddress : model.IPv4ExternalIpAddress;
                model.InternalIpAddress = model.IsIPv6 == 1 ? model.IPv6InternalIpAddress : model.IPv4InternalIpAddress;
                var saved = _natIpAddressServiceClient.AddNatIpAddress(model);
                // Success needs both a returned object and a positive NatId; for example, a NatId
                // of 0 keeps the form open with the service's ErrorDesc, or the default text if
                // that is null.
                if (saved != null && saved.NatId > 0)
                    return RedirectToAction("NatIpAddressesIndex");
                ModelState.AddModelError(string.Empty, saved?.ErrorDesc ?? "The NAT IP address was not saved.");
            }
            // If the chosen ServerId is not among the current host's servers, nothing is sent to
            // the service.
            if (server == null)
                ModelState.AddModelError(string.Empty, "unable to whitelist this server with IP " + model.IpAddress);
            // Servers is rebuilt in the same order as in AddNatIpAddress because the form view is
            // shown again.
            model.Servers = WorkContext.CurrentHost.Servers.Select(h => new ServerModel(h)).OrderByDescending(n => n.ServerId).ToList();
            return View("AddNatIpAddress", model);
        }

        //Delete NatIp Address 
        public ActionResult DeleteNatIpAddress(int natipAddressId)
        {
            var result = _natIpAddressServiceClient.DeleteNatIpAddress(natipAddressId);
            // The delete counts as done only when a result comes back with a null or empty
            // ErrorCode.
            if (result != null && string.IsNullOrEmpty(result.ErrorCode))
            {
                // AllowGet lets this JSON answer a GET request.
                return Json(ResponseConstants.Success, JsonRequestBehavior.AllowGet);
            }
            return Json(ResponseConstants.Error, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetServersForNAT()
        {
            // The filters name Linux servers whose Status is not Incomplete, Cancelled, Archived
            // or Deleted; FilterBy applies the group to each server.
            var filterGroup = new FilterGroup()
            {
                Filters = new List<Common.ViewModels.Filter>()
                {
                    new Common.ViewModels.Filter
                    {
                        Field = "OperatingSystem",
                        Operator = Operator.Eq,
                        Value = OperatingSystem.Linux.ToString()
                    },
                    new Common.ViewModels.Filter
                    {
                        Field = "Status",
                        Operator = Operator.Neq,
                        Value = Status.Incomplete.ToString()
                    },
                    new Common.ViewModels.Filter
                    {
                        Field = "Status",
                        Operator = Operator.Neq,
                        Value = Status.Cancelled.ToString()
                    },
                    new Common.ViewModels.Filter
                    {
                        Field = "Status",
                        Operator = Operator.Neq,
                        Value = Status.Archived.ToString()
                    },
                    new Common.ViewModels.Filter
                    {
                        Field = "Status",
                        Operator = Operator.Neq,
                        Value = Status.Deleted.ToString()
                    }
                }
            };
            // With a signed-in user, the servers come from the first host of that user's company;
            // otherwise the current host's servers are used.
            var servers = WorkContext.CurrentUser != null
                ? WorkContext.CurrentUser.Company.Hosts.FirstOrDefault().Servers
                : WorkContext.CurrentHost.Servers;
            // VPS parent and dedicated servers are dropped before the filter group is applied.
            servers = servers.Where(x => !x.IsVpsParent && !x.IsDedicated);
           // The result is sorted by ServerId, highest first.
           var servermodels = servers.Where(a => a.FilterBy(filterGroup)).Select(s => new ServerModel(s)).ToList().OrderByDescending(n => n.ServerId).ToList();
            return Json(servermodels, JsonRequestBehavior.AllowGet);
        }
    }
}
