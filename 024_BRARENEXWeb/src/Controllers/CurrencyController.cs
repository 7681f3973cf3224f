using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Helpers;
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
        public CurrencyController()
        {
            currenciesServiceClient = new CurrenciesServiceClient();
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
            ViewBag.HasDataAccess = _userauth.HasAccess((int) Entities.Currency, AccessLevels.View_Only);
            ViewBag.HasEditAccess = _userauth.HasAccess((int) Entities.Currency, AccessLevels.DataAccess);

            return PartialView("_List", new CurrencySearchModel(currenciesServiceClient.GetCurrencies(currencySearchModel.GetRequestModel())));
        }

        /// <summary>
        /// Called by an ajax to activate or deactivate a currency
        /// </summary>
        /// <param name="currencyId"></param>
        /// <param name="isActivated"></param>
        /// <returns></returns>
     
        public ActionResult ActivateDeactivateCurrency(int currencyId, bool isActivated)
        {
            if (isActivated == false)
            {
                var status = currenciesServiceClient.DeactivateCurrency(currencyId);
                if (status)
                    return new JsonResult() { Data = new { Message = "Currency Deactivated" } };
                else
                    return new JsonResult() { Data = new { Message = "Failed to Deactivate" } };
            }
            else
            {
                var status = currenciesServiceClient.ActivateCurrency(currencyId);
                if (status)
                    return new JsonResult() { Data = new { Message = "Currency Activated" } };
                else
                    return new JsonResult() { Data = new { Message = "Failed to Activate" } };
            }
        }

        #endregion 

       

     
        
       
    }
}
