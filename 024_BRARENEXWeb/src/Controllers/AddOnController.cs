/*
 * Serves the pages and JSON replies for add-ons sold on plans, with every read and write going
 * through one AddOnServiceClient. Index renders the list page for a sold plan id, and that page
 * loads its rows from ListSoldAddons. DeleteAddOn and AddUpdateSoldAddOn return a JSON object
 * holding only a Message, built from the back end's ErrorCode. EditSoldAddOn prefills the edit
 * form that posts to AddUpdateSoldAddOn.
 */
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.AddOns;
using BRARENEX.Web.Models.Plan;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// The add-ons sold on the signed-in user's sold plans: listed, their quantity edited, deleted.
    /// They are sold from the resource catalogue (Resources/SellResources).
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class AddOnController : BaseController
    {
        /// <summary>
        /// The one service client that every action of this controller uses for its back-end calls.
        /// </summary>
        private readonly AddOnServiceClient addonServiceClient;
        public AddOnController()
        {
            addonServiceClient = new AddOnServiceClient();
        }
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int soldPlanId = 0)
        {
            // The default id of 0 still renders the page; the id is only carried in the search
            // model that the list request sends back.
            return View(new SellAddonSearchModel { SoldPlanId = soldPlanId });
        }
        public PartialViewResult ListSoldAddons(SellAddonSearchModel addon)
        {
            // A null search model becomes an empty one, and a null reply becomes an empty
            // SellAddonsModel, so the partial view always gets a model.
            return PartialView("_SoldAddonList", addonServiceClient.GetAllSoldAddOns(addon ?? new SellAddonSearchModel()) ?? new SellAddonsModel());
        }

        public ActionResult DeleteAddOn(int soldaddonid)
        {
            var status = addonServiceClient.DeleteAddon(soldaddonid);
            // A null reply counts as a failure, the same as one carrying an ErrorCode.
            bool isSuccess = status != null && string.IsNullOrEmpty(status.ErrorCode);
            if (isSuccess)
                return new JsonResult() { Data = new { Message = "Sold AddOn Deleted Successfully" } };
            else
                return new JsonResult() { Data = new { Message = "AddOn Deletion Failed" } };


        }
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditSoldAddOn(int soldaddonid)
        {
            // If no detail comes back, the form opens with quantity 0, and the view gets null in
            // ViewBag.SoldAddOn.
            var soldaddon = addonServiceClient.GetSoldAddonDetail(soldaddonid);
            ViewBag.SoldAddOn = soldaddon;
            return View(new AddUpdateSoldAddOnModel
            {
                SoldAddOnId = soldaddonid,
                BillingDetails = new SoldItemBillingDetailsModel { Quantity = soldaddon == null ? 0 : soldaddon.Quantity }
            });
        }
        [HttpPost]
        public ActionResult AddUpdateSoldAddOn(AddUpdateSoldAddOnModel model)
        {
            var returnMessage = addonServiceClient.UpdateSoldAddon(model);
            // For a null reply the message is a fixed failure text. Otherwise it is ErrorDesc, or
            // ErrorCode when ErrorDesc is null.
            if (returnMessage == null || !string.IsNullOrEmpty(returnMessage.ErrorCode))
                return new JsonResult() { Data = new { Message = returnMessage == null ? "AddOn update failed!." : returnMessage.ErrorDesc ?? returnMessage.ErrorCode } };
            else
                return new JsonResult() { Data = new { Message = "AddOn updated Sucessfully!." } };
        }
    }
}
