using System;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Helpers;
using BRARENEX.Web.Models.AddOns;
using BRARENEX.Web.Services.POCOs.Response.AddOn;

namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class AddOnController : BaseController
    {
        private readonly AddOnServiceClient addonServiceClient;
        public AddOnController()
        {
            addonServiceClient = new AddOnServiceClient();
        }
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            return View();
        }
        public PartialViewResult ListSoldAddons(SellAddonSearchModel addon)
        {
            return PartialView("_SoldAddonList", new SellAddonSearchModel(addonServiceClient.GetAllSoldAddOns(addon)));
        }

        public ActionResult DeleteAddOn(int soldaddonid)
        {
            bool isSuccess = addonServiceClient.DeleteSoldAddon(soldaddonid);
            if (isSuccess)
                return new JsonResult() { Data = new { Message = "Sold AddOn Deleted Successfully" } };
            else
                return new JsonResult() { Data = new { Message = "AddOn Deletion Failed" } };


        }
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditSoldAddOn(int soldaddonid)
        {
            ViewBag.IsEditable = _userauth.HasAccess(soldaddonid, EntityEnum.SoldAddOn.ToString(), AccessLevels.DataAccess);
            ViewBag.HasDeleteAccess = _userauth.HasAccess(soldaddonid, EntityEnum.SoldAddOn.ToString(), AccessLevels.Delete);
            var service = new CompanyServiceClient().GetCompanyNames();
            var soldaddon = new AddUpdateSoldAddOnModel(addonServiceClient.GetSoldAddon(soldaddonid));
            foreach (var item in service)
            {
                soldaddon.Companies.Add(new Web.Models.SmartList(item.CompanyId, item.CompanyName));
                //Available addons based on ID 
                if (soldaddon.SoldAddon.CompanyId == item.CompanyId) {
                    foreach (var item2 in item.Services[0].AddOns) {
                        soldaddon.SoldAddon.CompanyServiceAddOnCosts.Add(new CompanyServiceAddOnCost { AddOnId = item2.AddOnId, AddOnName = item2.AddOnName });
                    }
                    foreach (var item2 in item.Services[0].Currencies) {
                        soldaddon.SoldAddon.Currencies.Add(new Web.Common.Models.Currency.Currency { CurrencyId = item2.CurrencyId, Code = item2.Code, Name = item2.Name });
                    }
                }
            }
           return View(soldaddon);
        }
        [HttpPost]
        public ActionResult AddUpdateSoldAddOn(AddUpdateSoldAddOnModel model)
        {
            if (model.SoldAddOnId == 0)
            {
                var message = addonServiceClient.AddSoldAddon(model.GetAddSFPPocoFromModel());
                return new JsonResult() { Data = new { Message = "AddOn added Sucessfully!.", ItemId = message.EntityId} };
            }
            else
            {
                EditSoldAddonResponse returnMessage = addonServiceClient.UpdateSoldAddon(model.GetUpdateSFPPocoFromModel());
                if(returnMessage.Validated==false && returnMessage.Message== "ItemCompanyEmpty")
                    return new JsonResult() { Data = new { Message = "AddOn can't have an empty company!." } };
                else if(returnMessage.Validated == false && returnMessage.Message == "ItemCompanyServicesEmpty")
                    return new JsonResult() { Data = new { Message = "AddOn can't have selected company empty of services!." } };
                else if(returnMessage.Validated == false && returnMessage.Message == "ItemListAddOnEmpty")
                    return new JsonResult() { Data = new { Message = "AddOn can't have an empty AddOn!." } };
                else
                    return new JsonResult() { Data = new { Message = "AddOn updated Sucessfully!." } };
            }
        }
    }
}
