using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Common.ViewEntities;
using BRARENEX.Web.Common.Utils;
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

        private readonly SettingsServiceClient _settingsServiceClient;

        #endregion

        #region -- Constructor --

        public SettingController()
        {
            _settingsServiceClient = new SettingsServiceClient();
        }

        #endregion

        #region --Public Actions--

        public JsonResult UpdateRecsPerPage(int page)
        {
            var result = _settingsServiceClient.UpdatePageRecord(page);

            var responseResult = new
            {
                success = result.IsSucceed,
                result
            };

            return Json(responseResult, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetAllCountries()
        {
            var countryModel = new CountryModel();

            var countryList = _settingsServiceClient.GetCountries(countryModel);

            var responseResult = new
            {
                success = true,
                results = countryList.Select(role => new AyncComboboxDataOptionModel
                {
                    Id = role.CountryID,
                    Name = role.CountryName
                })
            };

            return Json(responseResult, JsonRequestBehavior.AllowGet);

        }

        public JsonResult GetAllLanguages()
        {
            var languageModel = new LanguageModel();
            var languageList = _settingsServiceClient.GetLanguages(languageModel);
            var responseResult = new
            {
                success = true,
                results = languageList.Select(role => new AyncComboboxDataOptionModel
                {
                    Id = role.SystemLanguageID,
                    Name = role.LanguageName
                })
            };
            return Json(responseResult, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetStates(int countryId)
        {
            var allStates = _settingsServiceClient.GetStates(countryId);

            var responseResult = new
            {
                success = true,
                results = allStates.Select(role => new AyncComboboxDataOptionModel
                {
                    Id = role.StateId,
                    Name = role.StateName
                })
            };

            return Json(responseResult, JsonRequestBehavior.AllowGet);

        }

        public JsonResult GetCreditCardTypeId(long crdeitCardNo)
        {
            var CardTypeId = Utility.GetCardTypeID(crdeitCardNo);

            return Json(CardTypeId, JsonRequestBehavior.AllowGet);
        }

        public JsonResult UpdateProgress(int recordId, string module)
        {
            var moduleAction = (ModulesEnum) Enum.Parse(typeof (ModulesEnum), module);
            var progress = _settingsServiceClient.GetModuleProgress(recordId, moduleAction);

            return Json(progress, JsonRequestBehavior.AllowGet);
        }

		[LayoutInjecter(Layouts.Browse)]
		public ActionResult MultiSelectList(string containerName, string hideSearch = "",string controllerAction="")
        {
            ViewBag.containerName = containerName;
			ViewBag.hideSearch = hideSearch;
			ViewBag.controllerAction = controllerAction;
			return View();
        }
    
        #endregion
    }
}
