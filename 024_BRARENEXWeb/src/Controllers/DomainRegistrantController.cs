/*
 * Serves the registrar admin pages: a list page whose grid is filled by ListDomainRegistrants, add
 * and edit forms for registrar configuration and privacy, and JSON endpoints for saving, toggling,
 * deleting and combobox options. Each action forwards to one DomainRegistrantServiceClient created
 * with the controller instance. The GET form actions load an existing record when the id is
 * positive, otherwise start from an empty model, and in every path attach breadcrumbs and the full
 * registrar list. The matching POST actions pass the bound model to the service and reply with
 * JSON. The privacy form also resolves the current user's registrar and caches it in the user
 * context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using Microsoft.CSharp.RuntimeBinder;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.DisplayObjects;
using BRARENEX.Web.Common.Exceptions;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.Common;
using BRARENEX.Web.Models.DomainRegistrant;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class DomainRegistrantController : BaseController
    {
        /// <summary>
        /// Created in the constructor and shared by every action of the instance; each action makes
        /// its own service calls and keeps no other state here.
        /// </summary>
        private readonly DomainRegistrantServiceClient _DomainRegistrantServiceClient;
        public DomainRegistrantController()
        {
            _DomainRegistrantServiceClient = new DomainRegistrantServiceClient();
        }

        /// <summary>
        /// To get the Registrar list Page
        /// </summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            var breadCrumbs = new BreadCrumbs
            {
                Title = "Registrar List",
                Buttons = new List<BreadCrumbButton>
                        {
                            new BreadCrumbButton("Add Configuration","AddRegistrantConfiguration","/DomainRegistrant", "","fa-plus",new {registrantId=0,registrant=Constants.DomainRegistrants.BigRock}),
                            new BreadCrumbButton("Add Privacy","AddDomainRegistrantPrivacy","/DomainRegistrant", "","fa-plus",new {registrantId=0}),
                        }
            };

            // The columns here mirror the ones built in ListDomainRegistrants, which supplies the
            // rows; the two lists must keep the same order and field names, though this one labels
            // the logo column "Type" rather than UserResources.DomainType.
            return View(new DomainRegistrantListModel
            {
                ListConfig = new ListViewConfiguration(1)
                        .AddText("RegistrarName", UserResources.TxtRegistrarName, c => c.Width = 590)
                        .AddText("RegistrarLogo", "Type", c => c.Width = 250)
                        .AddText(string.Empty, UserResources.ChkHdrActions, c => c.Align = TextAlign.Right)
                        .AddText("IsActive", string.Empty, c => c.Hide = true),
                BreadCrumbs = breadCrumbs
            });
        }

        /// <summary>
        /// To get the Registrar list
        /// </summary>
        public PartialViewResult ListDomainRegistrants(DomainRegistrantSearchModel searchModel)
        {
            // A request with no search fields binds to null, so an empty search model stands in
            // and the service is asked for an unfiltered list.
            if (searchModel == null)
                searchModel = new DomainRegistrantSearchModel();

            var regionsList = _DomainRegistrantServiceClient.GetDomainRegistrants(ref searchModel);

            var listGridOptions = new ListOptionsModel
            {
                SearchActionName = "ListDomainRegistrants",
                ModelPropertyForId = "RegistrantId",
                Rows = regionsList,
                DeleteAction = "DeleteRegistrar?registrantId=::ID::",
                ListConfig = new ListViewConfiguration(1)
                    .AddText("RegistrarName", UserResources.TxtRegistrarName, c => c.Width = 590)
                    .AddText("RegistrarLogo", UserResources.DomainType, c => c.Width = 250)
                    .AddText(string.Empty, UserResources.ChkHdrActions, c => c.Align = TextAlign.Right)
                    .AddText("IsActive", string.Empty, c => c.Hide = true)
            };

            return PartialView("_ListDomainRegistrants", listGridOptions);
        }

        /// <summary>
        /// To ADD Registrar Configuration
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddRegistrantConfiguration(int registrantId, string registrant = "")
        {
            var inputModel = new DomainRegistrantConfigurationModel();
            var breadCrumbs = new BreadCrumbs();

            // Zero or a negative id means a new configuration: the model stays empty and only the
            // title differs. For example, registrantId 5 with registrant "X" loads record 5 and
            // titles the page "X".
            if (Convert.ToInt32(registrantId) > 0)
            {
                breadCrumbs.Title = registrant;
                inputModel = _DomainRegistrantServiceClient.GetDomainRegistrantConfigured(registrantId);
            }
            else
            {
                breadCrumbs.Title = "Registrar Configuration";
            }
            breadCrumbs.Buttons = new List<BreadCrumbButton> { new BreadCrumbButton("Cancel", "Cancel", "/", "cancelForm()", "fa-close") };
            // The service may return null for an id it cannot find, so a fresh model is used to
            // keep the view supplied with breadcrumbs.
            if (inputModel != null)
                inputModel.BreadCrumbs = breadCrumbs;
            else
            {
                inputModel = new DomainRegistrantConfigurationModel();
                inputModel.BreadCrumbs = breadCrumbs;
            }
            // The parameterless overload fetches every registrar for the form's selection list,
            // independent of which record is being edited.
            inputModel.ListDomainRegistrantModel = _DomainRegistrantServiceClient.GetDomainRegistrants().Rows;

            return View(inputModel);
        }

        /// <summary>
        /// To ADD Registrant data
        /// </summary>
        [HttpPost]
        public ActionResult AddRegistrantConfiguration(DomainRegistrantConfigurationModel inputModel)
        {
            var isSuccess = _DomainRegistrantServiceClient.AddDomainRegistrantConfiguration(inputModel);

            // The posted Mode and RegistrantId are echoed back with the service result so the
            // client can act on the outcome of the save.
            return Json(new { isSuccess = isSuccess, mode = inputModel.Mode, registrantId = inputModel.RegistrantId}, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Gets the configured registrars
        /// (as a drop-down's options, AsyncCombobox's { Data }: each registrar's id its value)
        /// </summary>
        public JsonResult GetConfiguredRegistrants(int userId = 0)
        {
            var item = _DomainRegistrantServiceClient.GetDomainRegistrants();
            // Each registrar becomes one option: the name shown, the id converted to a string as
            // the value, and the logo carried in Tag.
            var asyncComboboxDataOptions = (from role in item.Rows select new AyncComboboxDataOptionModel
            {
                DisplayName = role.RegistrarName, Value = role.RegistrantId.ToString(), Tag = role.RegistrarLogo
            }).ToList();

            return Json(new { Data = asyncComboboxDataOptions }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// En/Diable Registrar based on isActivate
        /// </summary>
        /// <param name="domainRegId"></param>
        /// <param name="isActivate"></param>
        public ActionResult EnDisableRegistrant(int domainRegId, bool isActivate)
        {
            var result = _DomainRegistrantServiceClient.EnDisableDomainRegistrant(domainRegId, isActivate);
            // Success is only reported as JSON when the service returns true; a false result
            // returns null instead of a JSON body.
            return result ? Json(new { success = true }, JsonRequestBehavior.AllowGet) : null;
        }

        /// <summary>
        /// To ADD Registrar Privacy
        /// </summary>
        /// <param name="registrantId"></param>
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddDomainRegistrantPrivacy(int registrantId)
        {
            var inputModel = new DomainRegistrantPrivacyModel();
            var breadCrumbs = new BreadCrumbs();

            // Same pattern as the configuration form: a positive id loads the stored privacy
            // record, anything else starts an empty one.
            if (Convert.ToInt32(registrantId) > 0)
            {
                breadCrumbs.Title = "Registrar Privacy";
                inputModel = _DomainRegistrantServiceClient.GetDomainRegistrantPrivacy(registrantId);
            }
            else
            {
                breadCrumbs.Title = "Add Registrar Privacy";
            }
            breadCrumbs.Buttons = new List<BreadCrumbButton> { new BreadCrumbButton("Cancel", "Cancel", "/", "cancelForm()", "fa-close") };
            if (inputModel != null)
                inputModel.BreadCrumbs = breadCrumbs;
            else
            {
                inputModel = new DomainRegistrantPrivacyModel();
                inputModel.BreadCrumbs = breadCrumbs;
            }
            inputModel.ListDomainRegistrantModel = _DomainRegistrantServiceClient.GetDomainRegistrants().Rows;
            int regId = 0;

            // The user's registrar id is resolved only when it is missing or not positive; once
            // stored in UserContext, later calls skip the domain lookup and use it directly.
            if (!UserContext.UserRegistrarId.HasValue || UserContext.UserRegistrarId.Value <= 0)
            {
                // SingleOrDefault gives null when no registrar URL matches the session domain and
                // throws when two or more match, so each domain must map to at most one registrar.
                var domainRegistrants = (inputModel.ListDomainRegistrantModel as IEnumerable<DomainRegistrantConfigurationModel>).Where(i => this.IsSessionDomain(i.RegistrantUrl)).ToList().SingleOrDefault();

                if (domainRegistrants != null)
                {
                    UserContext.UserRegistrarId = domainRegistrants.RegistrantId;
                    SessionData.Data.UserContext = UserContext;
                    // If nothing matched, regId stays 0 and the privacy details below are
                    // requested for id 0.
                    regId = domainRegistrants.RegistrantId;
                }
            }
            else
            {
                regId = UserContext.UserRegistrarId.Value;
            }

            // The service result is stored as a string, so the view receives its ToString form
            // rather than the object itself.
            inputModel.RegistrarPrivacyDetails = _DomainRegistrantServiceClient.GetRegistrarPrivacy(regId).ToString();
            return View(inputModel);
        }

        /// <summary>
        /// To ADD Registrar Privacy
        /// </summary>
        /// <param name="inputModel"></param>
        [HttpPost]
        public ActionResult AddDomainRegistrantPrivacy(DomainRegistrantPrivacyModel inputModel)
        {
            var isSuccess = _DomainRegistrantServiceClient.AddDomainRegistrantPrivacy(inputModel);
            return Json(new { isSuccess = isSuccess, mode = inputModel.Mode}, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// To Delete Registrar based on registrantId
        /// </summary>
        /// <param name="registrantId"></param>
        [HttpPost]
        public ActionResult DeleteRegistrar(int registrantId)
        {
            // Mirrors EnDisableRegistrant: a JSON success flag is returned only when the service
            // reports true.
            var result = _DomainRegistrantServiceClient.DeleteRegistrar(registrantId);
            return result ? Json(new { success = true }, JsonRequestBehavior.AllowGet) : null;
        }
    }
}
