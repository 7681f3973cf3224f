using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.DomainTLDs;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Session state is read-only, so these actions can run alongside other requests from the same
    /// session but cannot write to it.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class DomainTLDController : BaseController
    {
        #region Private Fields

        private readonly DomainTLDServiceClient _dsPoco;
        #endregion

        #region Constructors

        public DomainTLDController()
        {
            // Each controller instance gets its own service client, and every action uses that one
            // client.
            _dsPoco = new DomainTLDServiceClient();
        }
        #endregion

        #region Actions

        #region Domain TLDs

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.List)]
        public ActionResult Index(int registrantId = 0)
        {
            // The TLDs are the host's: anyone else is sent to the error page instead.
            if (SessionObjects.IsHost)
            {
                // The page lists every TLD, the registrant's among them; its add button adds one for
                // the registrant when one is given.
                ViewBag.RegistrantId = registrantId;
                return View("Index", new TemplateModel());
            }
            else
            {
                return RedirectToAction("Index", "Error");
            }
        }

        public PartialViewResult ListDomainTLDs(DomainTLDSearchModel searchModel)
        {
            // When access is denied or the service returns nothing, an empty list is rendered, so
            // the partial view always gets a model.
            searchModel = searchModel ?? new DomainTLDSearchModel();
            var response = SessionObjects.IsHost ? _dsPoco.GetAllDomainTLDs(searchModel) : null;
            response = response ?? new DomainTLDsModel();
            response.DomainTLDs = response.DomainTLDs ?? new List<DomainTLDModel>();
            response.CurrentPage = searchModel.CurrentPage;
            response.PageSize = searchModel.PageSize;
            response.SortBy = searchModel.SortBy;
            response.SortOrder = searchModel.SortOrder;
            return PartialView("ListDomainTLDs", response);
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult AddTLD(int tldId = 0, int registrantId = 0)
        {
            if (SessionObjects.IsHost)
            {
                // A tldId of 0 means a new extension, any other value opens an existing one; a page
                // opened for a registrant stamps that registrant onto the model.
                var response = tldId > 0 ? _dsPoco.GetTLDDetails(tldId) : null;
                response = response ?? new DomainTLDModel();
                response.TLDPrices = response.TLDPrices ?? new List<DomainTLDPriceModel>();
                if (registrantId > 0)
                {
                    response.DomainRegId = registrantId;
                }
                return View(response);
            }
            else
            {
                return RedirectToAction("Index", "Error");
            }
        }

        /// <summary>
        /// Saves the TLD with the prices the form's rows hold (Price0/Year0… for registration,
        /// RenewPrice0/RenewYear0… for renewal); the
        /// page goes back to the list, or shows the reason the panel or the back end refused it.
        /// </summary>
        [HttpPost]
        public ActionResult AddTLD(DomainTLDModel inputModel, FormCollection inputData)
        {
            // Price and RenewalPrice are the form's entry fields of a new price row, empty when saved.
            ModelState.Remove("Price");
            ModelState.Remove("RenewalPrice");
            if (!ModelState.IsValid)
            {
                return ShowStatus(string.Join(" ", ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage)));
            }
            inputModel.TLDPrices = ReadPrices(inputData, "Price", "Year", false)
                .Concat(ReadPrices(inputData, "RenewPrice", "RenewYear", true)).ToList();
            var response = _dsPoco.SaveTLD(inputModel);
            return response.IsSuccess
                ? JsRedirectToAction("/DomainTLD")
                : ShowStatus(response.ErrorDesc ?? response.ErrorCode);
        }

        public ActionResult DeleteTLD(int tldId)
        {
            // Deleting is the host's, whatever the HTTP method.
            var response = SessionObjects.IsHost ? _dsPoco.DeleteTLD(tldId) : null;
            // The outcome is returned as JSON. GET is allowed, so a plain link can trigger the delete.
            return Json(new { isSucceed = response != null && response.IsSuccess }, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// Shows the reason a save was refused above the page (a script the form's request runs).
        /// </summary>
        private ActionResult ShowStatus(string message)
        {
            return JavaScript("Layout.ShowMainStatusMsg(0, " + JsonConvert.SerializeObject(message) + ");");
        }

        private static IEnumerable<DomainTLDPriceModel> ReadPrices(FormCollection inputData, string priceName, string yearName, bool isRenewPrice)
        {
            foreach (var key in inputData.AllKeys.Where(k => k != null && Regex.IsMatch(k, "^" + priceName + "[0-9]+$")))
            {
                if (double.TryParse(inputData[key], NumberStyles.Any, CultureInfo.InvariantCulture, out var price)
                    && int.TryParse(inputData[yearName + key.Substring(priceName.Length)], out var year))
                {
                    yield return new DomainTLDPriceModel { Price = price, Year = year, IsRenewPrice = isRenewPrice };
                }
            }
        }

        #endregion
    }
}
