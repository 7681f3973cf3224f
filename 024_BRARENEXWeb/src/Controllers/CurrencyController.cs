/*
 * Lists currencies and switches a currency between activated and deactivated, using
 * CurrenciesServiceClient for the data and PermissionsServiceClient for the rights checks. Index
 * renders an empty page, and its list is loaded by ListCurrencies. ListCurrencies tells the view
 * whether the user may see the data and whether the user may edit it. ActivateDeactivateCurrency,
 * gated by the same permission name used for edit access, hands the change to SetCurrencyActivated
 * and reports the result as a JSON Message.
 */
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Models.Currency;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Common.ServiceClients;

namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class CurrencyController : BaseController
    {
        private readonly CurrenciesServiceClient currenciesServiceClient;
        private readonly PermissionsServiceClient permissionsServiceClient;
        public CurrencyController()
        {
            currenciesServiceClient = new CurrenciesServiceClient();
            permissionsServiceClient = new PermissionsServiceClient();
        }

        #region HttpPage Loads

      

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            return View();
        }

        [LayoutInjecter(Layouts.List)]
        public PartialViewResult ListCurrencies(CurrencySearchModel currencySearchModel)
        {
            //Authorization of View for User
            ViewBag.HasDataAccess = permissionsServiceClient.CheckPermissions("Currency-ListCurrencies");
            // This permission name is the same one that guards ActivateDeactivateCurrency, so the
            // view can hide toggle controls that the action would refuse anyway.
            ViewBag.HasEditAccess = permissionsServiceClient.CheckPermissions("Currency-ActivateDeactivateCurrency");

            // The search model is passed to the service unchanged, and whatever comes back, null
            // included, becomes the partial's model.
            return PartialView("_List", currenciesServiceClient.GetAllCurrencies(currencySearchModel));
        }

        /// <summary>
        /// Called by an ajax to activate or deactivate a currency
        /// </summary>
        /// <param name="currencyId"></param>
        /// <param name="isActivated"></param>
        /// <returns></returns>
     
        [ValidateRights("Currency-ActivateDeactivateCurrency", PermissionActions.Alert)]
        public ActionResult ActivateDeactivateCurrency(int currencyId, bool isActivated)
        {
            // Both branches call SetCurrencyActivated with the requested state and differ only in
            // the message text. For example, isActivated=false with a successful save answers
            // "Currency Deactivated".
            if (isActivated == false)
            {
                var status = SetCurrencyActivated(currencyId, false);
                if (status)
                    return new JsonResult() { Data = new { Message = "Currency Deactivated" } };
                else
                    return new JsonResult() { Data = new { Message = "Failed to Deactivate" } };
            }
            else
            {
                var status = SetCurrencyActivated(currencyId, true);
                if (status)
                    return new JsonResult() { Data = new { Message = "Currency Activated" } };
                else
                    return new JsonResult() { Data = new { Message = "Failed to Activate" } };
            }
        }

        #endregion 

        /// <summary>
        /// Reads the currency, sets whether it is activated and saves it; true when the back end
        /// answers that it saved it (its answer has no body).
        /// </summary>
        private bool SetCurrencyActivated(int currencyId, bool isActivated)
        {
            // The currency is read first so the update sends the whole record as read, with only
            // IsActivated changed.
            var currency = currenciesServiceClient.GetCurrencyDetail(currencyId);
            if (currency == null)
            {
                // An id that returns no currency reports failure without trying an update, so the
                // caller answers "Failed to ...".
                return false;
            }
            currency.IsActivated = isActivated;
            return currenciesServiceClient.UpdateCurrency(currency).IsSuccess;
        }
       

     
        
       
    }
}
