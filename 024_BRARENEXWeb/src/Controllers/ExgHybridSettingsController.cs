/*
 * Shows and saves the Exchange hybrid configuration items through a DisplaySettingsServiceClient.
 * Index reads the current items and places them in a detail model with fixed module and group ids.
 * SaveSettings receives the edited values as a dictionary keyed by system name, turns each pair
 * into an input item stamped with the current user id, and reports success as JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.DisplayObjects;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Controllers
{
    public class ExgHybridSettingsController : BaseController
    {
        private readonly DisplaySettingsServiceClient _display_settings_service_client;

        public ExgHybridSettingsController()
        {
            _display_settings_service_client = new DisplaySettingsServiceClient();
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult Index()
        {
            var breadCrumbs = new BreadCrumbs
                                  {
                                      Title = "Exchange Hybrid Settings",
                                      Buttons =
                                          new List<BreadCrumbButton>
                                              {
                                                  new BreadCrumbButton("Cancel", "Cancel", "/", "", "fa-close")
                                              }
                                  };
            var exgSettings = _display_settings_service_client.GetExgHybridSettings();

            // ModuleId and GroupId are fixed values passed to the view with the items from the
            // service.
            return View(new ConfigurationGroupDetailsInputModel()
            {
                BreadCrumbs = breadCrumbs,
                ModuleId = 4,
                GroupId = 1,
                ItemDetails = exgSettings.ConfigurationItems
            });
        }

        [HttpPost]
        public ActionResult SaveSettings(Dictionary<string, string> itemValues)
        {
            // Each dictionary entry becomes one item, key as SystemName and value as Value; an
            // empty dictionary sends an empty item list.
            var result = _display_settings_service_client.UpdateExgHybridSettings(new ConfigurationItemsInputModel
            {
                UserId = UserContext.UserId,
                ConfigurationItems = itemValues.Select(i => new ConfigurationItemInputModel { SystemName = i.Key, Value = i.Value }).ToList()
            });

            // A null service result is reported as failure, so IsSuccess is true only when a
            // result exists and its own flag is set.
            return Json(new { IsSuccess = result != null && result.IsSuccess });
        }

    }
}
