/*
 * Serves settings data to browser scripts as JSON over GET, with each action passing its arguments
 * to one SettingsServiceClient and reshaping the reply. The country, language and state lookups
 * turn their records into value and display-name pairs for asynchronous combo boxes. They wrap
 * those pairs with a success flag that is always true. The page-size, card-type and progress
 * actions pass the service result straight through. MultiSelectList is the one view action, and it
 * copies its three query values into ViewBag for the view.
 */
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.Setting;
using BRARENEX.Web.Models.Shared;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace BRARENEX.Web.Controllers
{
    public class SettingController : BaseController
    {
        #region --Services--

        /// <summary>
        /// Created in the constructor, so each controller instance gets its own client, which every
        /// action then uses.
        /// </summary>
        private readonly SettingsServiceClient _settingsServiceClient;

        #endregion

        #region -- Constructor --

        public SettingController()
        {
            _settingsServiceClient = new SettingsServiceClient();
        }

        #endregion

        #region --Public Actions--

        /// <summary>
        /// The client's result goes out whole under "result", and its IsSuccess is copied to a
        /// top-level success flag for callers that only check that.
        /// </summary>
        public JsonResult UpdateRecsPerPage(int page)
        {
            var result = _settingsServiceClient.UpdatePageRecord(page);

            var responseResult = new
            {
                success = result.IsSuccess,
                result
            };

            // AllowGet is needed because MVC refuses to send JSON in reply to a GET request by
            // default.
            return Json(responseResult, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetAllCountries()
        {
            var countryModel = new CountryModel();

            var countryList = _settingsServiceClient.GetAllCountries(countryModel).Countries;

            // Ids become strings in Value, so country id 5 gives Value "5" next to its name, and
            // the Select runs only when the JSON serializer enumerates it.
            var responseResult = new
            {
                success = true,
                Data = countryList.Select(role => new AyncComboboxDataOptionModel
                {
                    Value = role.CountryId.ToString(),
                    DisplayName = role.CountryName
                })
            };

            return Json(responseResult, JsonRequestBehavior.AllowGet);

        }

        public JsonResult GetAllLanguages()
        {
            var languageModel = new LanguageModel();
            var languageList = _settingsServiceClient.GetAllLanguages().Languages;
            var responseResult = new
            {
                success = true,
                Data = languageList.Select(role => new AyncComboboxDataOptionModel
                {
                    Value = role.LanguageId.ToString(),
                    DisplayName = role.LanguageName
                })
            };
            return Json(responseResult, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// countryId defaults to 0 when the query leaves it out, which gives an empty Data array
        /// with no service call.
        /// </summary>
        public JsonResult GetStates(int countryId = 0)
        {
            // no country chosen (the drop-down's empty entry) has no states: the back end serves the states of a country from id 1
            var allStates = countryId > 0 ? _settingsServiceClient.GetAllStates(countryId).States : new System.Collections.Generic.List<StateModel>();

            var responseResult = new
            {
                success = true,
                Data = allStates.Select(role => new AyncComboboxDataOptionModel
                {
                    Value = role.StateId.ToString(),
                    DisplayName = role.StateName
                })
            };

            return Json(responseResult, JsonRequestBehavior.AllowGet);

        }

        public JsonResult GetCreditCardTypeId(long crdeitCardNo)
        {
            // Only the CreditCardTypeId field of the reply is returned, as a bare JSON value with
            // no success wrapper.
            var CardTypeId = _settingsServiceClient.GetCreditCardTypeId(crdeitCardNo).CreditCardTypeId;

            return Json(CardTypeId, JsonRequestBehavior.AllowGet);
        }

        public JsonResult UpdateProgress(int recordId, string module)
        {
            // Both arguments go into one search model for the ProgressBar call, and its reply is
            // serialized unchanged.
            var progress = _settingsServiceClient.ProgressBar(new ProgressBarSearchModel { RecordId = recordId, Module = module });

            return Json(progress, JsonRequestBehavior.AllowGet);
        }

		[LayoutInjecter(Layouts.Browse)]
		public ActionResult MultiSelectList(string containerName, string hideSearch = "",string controllerAction="")
        {
            // Values reach ViewBag as given, and hideSearch and controllerAction become empty
            // strings when the query leaves them out.
            ViewBag.containerName = containerName;
			ViewBag.hideSearch = hideSearch;
			ViewBag.controllerAction = controllerAction;
			return View();
        }
    
        #endregion
    }
}
