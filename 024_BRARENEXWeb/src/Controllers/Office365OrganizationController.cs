/*
 * Serves the Office 365 tenant ("organization") administration screens: listing and creating
 * tenants, importing customers from an Office 365 server, managing offers and SKU billing cycles,
 * notification settings, and Skype for Business settings per tenant. Each action hands its work to
 * one of the service clients held in the fields and then returns a full view, a partial view,
 * JSON, or a redirect. The POST actions for adding a tenant and importing customers redirect back
 * to their GET pages and pass the outcome through TempData, which lasts for that one redirect. The
 * Skype actions first load the tenant through GetOrganizationDetail and use the OrganizationId
 * from that result for every later call.
 */
using DynamicExpresso;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.Extentions;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Constants;
using BRARENEX.Web.Models.Office365;
using BRARENEX.Web.Models.Reports;
using BRARENEX.Web.Models.Resource;
using BRARENEX.Web.Models.Servers;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.User;
using BRARENEX.Web.Models.UserCues;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Routing;
using System.Web.Mvc;
using static BRARENEX.Web.Models.UserCues.UserCuesModel;


namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// A read-only session lets concurrent requests from the same session run without waiting on
    /// the session lock; actions here can read session values, but any changes they make are not
    /// kept.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class Office365OrganizationController : BaseController
    {
        /// <summary>
        /// All four clients are created in the constructor, so each controller instance has its
        /// own. Most actions use _service; _resourceService is used by Office365Resources and
        /// GetStats, and _serverService only to look up a location name in AddOrganization.
        /// </summary>
        private readonly Office365OrganizationsServiceClient _service;
        private readonly ResourceServiceClient _resourceService;
        private readonly MicrosoftAzureServiceClient _microsoftAzureService;
        private readonly ServersServiceClient _serverService;
        /// <summary>
        /// The constructor takes no parameters, so MVC's default controller factory can build the
        /// controller without a dependency container.
        /// </summary>
        public Office365OrganizationController()
        {
            _serverService = new ServersServiceClient();
            _service = new Office365OrganizationsServiceClient();
            _resourceService = new ResourceServiceClient();
            _microsoftAzureService = new MicrosoftAzureServiceClient();
        }

        #region Office365 Organization
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.List)]
        public ActionResult Index(int userId = 0, string userName = "")
        {
            // Renders the list page in the List layout without a model.
            return View();
        }
        /// <summary>
        /// Populate Organizations result grid
        /// </summary>
        public PartialViewResult ListOrganizations(Office365OrganizationSearchModel orgSearch)
        {
            // The search model is bound from the request and passed to the service unchanged; the
            // partial view renders only the grid.
            Office365OrganizationsModel _orgs = _service.GetAllOrganizations(orgSearch);

            return PartialView(_orgs);
        }
        /// <summary>
        /// Add New Office365 Organization
        /// </summary>
        /// <returns></returns>
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ViewResult AddOrganization()
        {
            // The new model is sent through AddOffice365Organization, and the object it returns
            // replaces the local one. The lists, flags and defaults below are set on the returned
            // model, so they override whatever the service filled in for those members.
            Office365OrganizationModel model = new Office365OrganizationModel()
            {
                ServerTypeID = 9 // 9 for Office365
            };
            model = _service.AddOffice365Organization(model);
            // the Office 365 servers the tenant may be made on, to choose from
            ViewBag.Office365Servers = _service.GetOffice365Servers();
            // Each option's Value is the enum member's name and its Text is the description from
            // GetDescription, so a posted choice binds back to the member by name. There are seven
            // block types.
            List<SelectListItem> UserCuesBlockTypeList = new List<SelectListItem>() {
                new SelectListItem() { Value = UserCuesBlockType.ChurnRate.ToString(), Text = UserCuesBlockType.ChurnRate.GetDescription() },
                new SelectListItem() { Value = UserCuesBlockType.Last30DaysActivity.ToString(), Text = UserCuesBlockType.Last30DaysActivity.GetDescription() },
                new SelectListItem() { Value = UserCuesBlockType.Last90DaysActivity.ToString(), Text = UserCuesBlockType.Last90DaysActivity.GetDescription() },
                new SelectListItem() { Value = UserCuesBlockType.OnboardingChecklist.ToString(), Text = UserCuesBlockType.OnboardingChecklist.GetDescription() },
                new SelectListItem() { Value = UserCuesBlockType.OneDrive.ToString(), Text = UserCuesBlockType.OneDrive.GetDescription() },
                new SelectListItem() { Value = UserCuesBlockType.SharePoint.ToString(), Text = UserCuesBlockType.SharePoint.GetDescription() },
                new SelectListItem() { Value = UserCuesBlockType.TeamsActivity.ToString(), Text = UserCuesBlockType.TeamsActivity.GetDescription() }
            };

            model.UserCuesBlockTypes = UserCuesBlockTypeList;

            // A new tenant starts with no parent user and none of the four server-kind flags set.
            ViewBag.ParentUserDetails = new UserModel();
            ViewBag.hasParentUser = false;
            ViewBag.S2SServerExist = false;
            ViewBag.PSServerExist = false;
            ViewBag.DCServerExist = false;
            ViewBag.ExServerExist = false;
            // Basic is preselected and B2B is off. The package dropdown uses the same constant for
            // both value and text, so the posted value is the package name itself.
            model.Office365Package = ConstantValues.Office365PackageBasic;
            model.IsB2BEnabled = false;
            model.Office365PackageList = new List<SelectListItem>()
            {
                new SelectListItem() { Value = ConstantValues.Office365PackageBasic, Text = ConstantValues.Office365PackageBasic},
                new SelectListItem() { Value = ConstantValues.Office365PackageEnterprise, Text = ConstantValues.Office365PackageEnterprise},
                new SelectListItem() { Value = ConstantValues.Office365PackageIndirectCSP, Text= ConstantValues.Office365PackageIndirectCSP},
                new SelectListItem() { Value = ConstantValues.Office365PackageDirectCSPO365, Text = ConstantValues.Office365PackageDirectCSPO365},
            };
            return View(model);
        }
        /// <summary>
        /// List Office365 Offers
        /// </summary>
        /// <returns></returns>
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult ListOffice365Offers()
        {
            var model = _service.GetO365Offers();
            return View(model);
        }
        /// <summary>
        /// List Office 365 SKUs
        /// </summary>
        /// <returns></returns>
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Browse)]
        public ActionResult ListSKUs()
        {
            return View();
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult ImportOffice365Customers()
        {
            // The import page needs both the Office 365 servers to choose from and the customers
            // already stored in the database.
            var model = new O365CustomerModel();
            model.Offices = _service.GetOffice365Servers(); ;
            model.Customers = _service.GetOffice365CustomersFromDB();
            return View(model);
        }
       
        [HttpPost]
        public ActionResult ImportOffice365Customers(O365CustomerModel model)
        {
            // Customers are read live from the chosen server role, each is tagged with that role,
            // and a comma-separated tracking list is built. A customer uses its TenantId when it
            // has one; otherwise the first label of its domain gets ".onmicrosoft.com" appended,
            // so "contoso.com" gives "contoso.onmicrosoft.com,". A null TenantId makes "?.Length >
            // 0" false, so it takes the domain branch.
            O365CustomerModel custModel=null;
            string tracking = string.Empty;
            int importCount = 0;
            int updateCount = 0;
            custModel = _service.GetOffice365Customers(model.ServerRoleId);
            if (custModel.Customers != null && custModel.Customers.Count > 0)
            {
                custModel.Customers.ForEach(item =>
                {
                    item.ServerRoleId = model.ServerRoleId;
                    if (item.TenantId?.Length > 0)
                        tracking += item.TenantId + ",";
                    else
                        tracking += item.DomainName.Split('.')[0] + ".onmicrosoft.com,";

                });
                importCount = _service.ImportOffice365Customers(custModel.Customers).Value;
                // Trim(',') strips the trailing comma the loop leaves, so "a,b," becomes "a,b"
                // before the parent tracking ids are updated.
                updateCount = _service.UpdateOffice365CustomerParentTrackingIds(tracking.Trim(','));
            }
            // "??" binds more loosely than "+", so a non-null ErrorDesc replaces the whole
            // summary. Otherwise, with 3 customers, 3 imported and 2 updated, the text reads
            // "Total Customers: 3, Customers Imported: 3,Customers Updated: 2". When no customers
            // came back, all counts are 0.
            TempData["Message"] = custModel.ErrorDesc ?? "Total Customers: " + (custModel.Customers?.Count ?? 0) + ", Customers Imported: "+importCount+",Customers Updated: "+updateCount;
            return RedirectToAction("ImportOffice365Customers");
            }
        /// <summary>
        /// AddOrganization
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult AddOrganization(Office365OrganizationModel model)
        {
            // The tenant record is upserted before the domain and user name are rewritten below,
            // so the stored row keeps the values as entered. Only CreateOffice365Organization sees
            // the rewritten ones.
            model.CompanyID = 87;
            model.CreatedBy = CurrentUser.UserName;
            model.ModifiedBy = CurrentUser.UserName;
            int orgId = _service.UpsertOffice365OrgDetails(model);
            if (!string.IsNullOrWhiteSpace(model.DefaultDomain))
            {
                model.isAddSharedMailBox = true;
                model.DefaultDomain = model.DefaultDomain.Replace(".onmicrosoft.com", "");
                model.UserName = string.Concat(model.UserName, "@", model.DefaultDomain, ".onmicrosoft.com");
            }
            // Creation counts as successful only when a membership result comes back with a
            // positive Status and the earlier upsert returned a positive id.
            var membership = _service.CreateOffice365Organization(System.Web.HttpContext.Current.Request.RawUrl, model);
            if (membership != null && membership.Status > 0 && orgId > 0)
            {
                UpdatePasswordInfoModal updatePasswordInfoModal = new UpdatePasswordInfoModal();
                updatePasswordInfoModal.Location = _serverService.GetLocationName(model.ServerRoleId);
                updatePasswordInfoModal.Office365DefaultDomain = model.DefaultDomain;
                updatePasswordInfoModal.CompanyId = model.CompanyID;

                BRARENEX.Web.Models.Shared.MessageModel messageModel = new BRARENEX.Web.Models.Shared.MessageModel();
                // Warning is the default. A Status equal to either collection-method constant
                // upgrades the message to Success, and any other positive Status leaves it as
                // Warning.
                messageModel.MessageType = Common.Enums.MessageType.Warning;

                switch (membership.Status)
                {
                    case SettingsHelper.CollectionMethodSKU:
                        messageModel.MessageType = Common.Enums.MessageType.Success;
                        break;
                    case SettingsHelper.CollectionMethodService:
                        messageModel.MessageType = Common.Enums.MessageType.Success;
                        break;
                    default:
                        break;
                }

                // Message starts out null; in C#, concatenating null with a string gives just the
                // string, so each "+=" here works on the first append.
                if (!string.IsNullOrWhiteSpace(model.DCUserName))
                {
                        messageModel.Message += "<br><span style='color:green'><b>Company Administrator</b> Present</span>";

                }

                // Each warning becomes one list item inside the "Good to Know" block. The Func
                // returns a value only so it can be called from the ForEach lambda.
                if (membership.Warnings?.Count > 0)
                {
                    messageModel.Message += "<div id='warnings-messages' class='lb-feedback-msg'> <strong>Good to Know: </strong><ul class='warning-all validation-summary-valid'>";
                    Func<string, bool> setMessage = (msg) =>
                    {
                        messageModel.Message += "<li>" + msg + "</li>";
                        return true;
                    };
                    membership.Warnings.ForEach(item => setMessage(item));
                    messageModel.Message += "</div>";
                }
                // With an object as route values, RedirectToAction turns the message model's
                // public properties into query-string values for the GET action.
                return RedirectToAction("AddOrganization", messageModel);
            }

            // Failure path: either the upsert or the tenant creation failed. The message is built
            // at Danger level, and Office 365 server types get the extra portal guidance.
            MessageModel messageModell = new MessageModel();
            messageModell.MessageType = Common.Enums.MessageType.Danger;
            messageModell.Message += " &nbsp;We are not able to create the tenant record. Please ensure that the UPN you have entered has access and that the Service Account(Global Administrator) is also added as a user. ";
            if (model.ServerTypeID == (int)SettingsHelper.ServerTypes.Office365)
                messageModell.Message += " Please log in to the Office 365 Management Portal and delete this tenant for all O365 services (making sure you can still access the Management Portal) and then create the tenant on Velvodex Portal. ";
            // the back end's reason for refusing the organization (a field missing, a name in use) comes first
            if (orgId <= 0 && !string.IsNullOrEmpty(model.ErrorDesc))
                messageModell.Message = System.Web.HttpUtility.HtmlEncode(model.ErrorDesc) + messageModell.Message;
            TempData[Consts.MessageView.Message] = messageModell;
            // When the record was stored but creation failed, the redirect carries no route
            // values, and the message reaches the page only through TempData.
            if (orgId > 0)
            {
                model.OrganizationId = orgId;
                return RedirectToAction("AddOrganization");
            }
            // the message is read from TempData; in the query string its encoded reason ("&#39;") fails request validation
            return RedirectToAction("AddOrganization", new { messageModell.MessageType });

        }
        /// <summary>
        /// Add Update Offers
        /// </summary>
        /// <param name="offerModel"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult AddUpdateOffers(Office365OffersModel offerModel)
        {
            return RedirectToAction("ListOffice365Offers");
        }
        [HttpGet]
        public ActionResult Office365Resources(int userId = 0)
        {
            // Resources are loaded for the given owner, where 0 means no userId was passed, and
            // the default view is rendered without a model.
            ResourcesModel resourceSummary = _resourceService.GetAllResources(new ResourceSearchModel { OwnerId = userId });
            List<string> resourceNames = new List<string> { "Virtual Machines", "Documents", "Exchange", "BizTalkInstances", "Disk" };
            return View();
        }
        public JsonResult GetServerSettingsProperties(int serverRoleId)
        {
            // JsonRequestBehavior.AllowGet is required because MVC refuses to return JSON to a GET
            // request by default.
            var result = _service.GetSettings(serverRoleId);
            return Json(result, JsonRequestBehavior.AllowGet);
        }
        public JsonResult GetPrimaryDomain(int serverRoleId)
        {
            // Returned as JSON so the form can fill the primary domain once a server role is
            // picked.
            var result = _service.GetPrimaryDomain(serverRoleId);
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Delete Organization
        /// </summary>
        /// <param name="organizationId"></param>
        /// <returns></returns>
        public ActionResult DeleteOrganization(int organizationId)
        {
            // result is the organization id when the service reports success and 0 otherwise. So
            // deleting id 42 successfully returns the JSON delete message for 42, while a failure
            // redirects to Index.
            int? result = _service.DeleteOrganization(organizationId).IsSuccess ? organizationId : 0;

            if (result > 0)
            {
                return Json(BRARENEX.Web.Models.Shared.ResourceHandlerHelper.ResourceMessageFormatForDelete(false, organizationId, false, null), JsonRequestBehavior.AllowGet);

            }
            else
            {
                return RedirectToAction("Index");
            }
        }
        /// <summary>
        /// Get Stats for Office365
        /// </summary>
        /// <param name="serverRole"></param>
        /// <returns></returns>
        public ActionResult GetStats(string serverRole = "")
        {
            // When stats come back, each quota group is flattened into one stat row and returned
            // as JSON; a null model falls through to the default view.
            Models.Reports.QuotaResourceOrderStatsModel model = _resourceService.FilterSummaryForHome(serverRole, CurrentUserId);
            if (model != null)
            {
                IEnumerable<BRARENEX.Web.Models.Shared.ResourceStatsModel> r = model.Quotas.Select(c => ToResourceStatModel(c));
                return Json(r, JsonRequestBehavior.AllowGet);
            }
            return View();
        }


        /// <summary>
        /// private GetStats Method
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private ResourceStatsModel ToResourceStatModel(IGrouping<string, QuotaResourceModel> c)
        {
            // Counts and quantities are totalled per group. For example, a group "Exchange"
            // holding two rows with AllocatedQty 5 and 3 gives TotalCount 2 and AllocatedQuantity
            // 8. The label is looked up with the key in lower case, so "Exchange" and "exchange"
            // map to the same entry.
            return new ResourceStatsModel
            {
                ResourceName = c.Key,
                TotalCount = c.Count(),
                AllocatedQuantity = c.Sum(s => s.AllocatedQty),
                SoldQuantity = c.Sum(s => s.SoldQty),
                UsedQuantity = c.Sum(s => s.UsedQty),
                Label = ConstantValues.ResourceNames[c.Key.ToLower()]
            };
        }

        /// <summary>
        /// Get Office365ServersOnly
        /// </summary>
        /// <returns>JsonResult</returns>
        public JsonResult Getoffice365ServersJson()
        {
            // Both Value and DisplayName are the server name, so the combobox posts back the name
            // rather than an id.
            var optionResult = _service.GetOffice365Servers().Select(role =>
                                new AyncComboboxDataOptionModel()
                                {
                                    Value = role.ServerName,
                                    DisplayName = role.ServerName,
                                });

            return Json(optionResult, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Get Office 365 Customers
        /// </summary>
        /// <param name="serverRoleId"></param>
        /// <returns>JsonResult</returns>
        public JsonResult Getoffice365CustomersJson(int serverRoleId)
        {
            // Customers are read live from the server role, unlike
            // Getoffice365CustomersFromDbJson, which reads stored ones. Each option posts the
            // domain name and shows the company name.
            var optionResult = _service.GetOffice365Customers(serverRoleId).Customers.Select(org =>
                                new AyncComboboxDataOptionModel()
                                {
                                    Value = org.DomainName,
                                    DisplayName = org.CompanyName,
                                });

            return Json(optionResult, JsonRequestBehavior.AllowGet);
        }

        public JsonResult Getoffice365CustomersFromDbJson()
        {
            var optionResult = _service.GetOffice365CustomersFromDB().Select(org =>
                                new AyncComboboxDataOptionModel()
                                {
                                    Value = org.DomainName,
                                    DisplayName = org.CompanyName,
                                });

            return Json(optionResult, JsonRequestBehavior.AllowGet);
        }

        public PartialViewResult ListUserOffice365Organizations(int userId, string userName)
        {
            // The service result is cast to the organizations model so it can reuse the
            // ListOrganizations partial. A non-blank userName overrides every row's UserName, and
            // a blank one leaves the stored names as they are.
            Office365OrganizationsModel _orgs = (Models.Office365.Office365OrganizationsModel)_service.GetUserOrganizations(userId);

            foreach (var org in _orgs.Organizations)
            {
                if (!string.IsNullOrWhiteSpace(userName)) org.UserName = userName;
            }
            return PartialView("ListOrganizations", _orgs);
        }
        #endregion

        #region Notification Settings
        /// <summary>
        /// List All Notification Settings
        /// </summary>
        /// <returns></returns>
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult NotificationSettings()
        {
            var model = _service.GetO365NotificatinSettings();
            return View(model);
        }

        /// <summary>
        /// Save all notification settings
        /// </summary>
        /// <param name="itemValues"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SaveNotificationSettings(Dictionary<string, string> itemValues)
        {
            // A null dictionary, meaning nothing was bound, returns the failure JSON without
            // saving anything.
            if (null != itemValues)
            {
                // ToList() takes a snapshot so entries can be rewritten while looping; changing a
                // Dictionary while enumerating it directly throws InvalidOperationException.
                // Encrypted values are decrypted before saving, and plain values are saved as
                // posted.
                foreach (var item in itemValues.ToList())
                {
                    if (BRARENEX.Common.CrytographyHelper.IsEncryptedString(item.Value))
                        itemValues[item.Key] = BRARENEX.Common.CrytographyHelper.Decrypt(item.Value);
                }
                _service.SaveCloudNotificationSettings(itemValues);
                return Json(BRARENEX.Web.Models.ResourceHandler.Create(true), JsonRequestBehavior.AllowGet);
            }

            return Json(BRARENEX.Web.Models.ResourceHandler.Create(false), JsonRequestBehavior.AllowGet);
        }
        #endregion Notification Settings

        #region offer
        /// <summary>
        /// AddUpdateOfferJson
        /// </summary>
        /// <param name="offerId"></param>
        /// <param name="offerName"></param>
        /// <param name="description"></param>
        /// <param name="isUsageBased"></param>
        /// <param name="region"></param>
        /// <param name="billingCycle"></param>
        /// <returns></returns>
        [HttpPost]
        public JsonResult AddUpdateOfferJson(string offerId, string offerName, string description, bool isUsageBased, string region, string billingCycle)
        {
            // A positive return from the service is answered with the update message.
            var offerTemplate = _service.UpdateOfficeOffer(offerId, offerName, description, isUsageBased, region, billingCycle);

            if (offerTemplate > 0)
            {
                BRARENEX.Web.Models.ResourceHandler rm = BRARENEX.Web.Models.ResourceHandler.CreateUpdateMessage(true);
                return Json(rm, JsonRequestBehavior.AllowGet);
            }
            else
            {
                return Json(BRARENEX.Web.Models.ResourceHandler.Create(true), JsonRequestBehavior.AllowGet);
            }
        }

        public JsonResult UpdateSkuCycles()
        {
            // The response is built without looking at the service call, so every call that
            // completes returns the same success payload.
            _service.UpdateSkuBillingCycle();
            return Json(BRARENEX.Web.Models.ResourceHandler.Create(true), JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region Office 365 account administration
        /// <summary>
        /// Delete Offer
        /// </summary>
        /// <param name="offerId"></param>
        /// <returns></returns>
        public JsonResult DeleteOfferJson(string offerId)
        {
            // On success the generic success text from ResourceHandler.Create(true) is reused; on
            // failure the service's ErrorDesc becomes the message.
            var deleted = _service.DeleteOffice365Offers(offerId);
            return Json(new BRARENEX.Web.Models.ResourceHandler { IsSuccess = deleted.IsSuccess, Message = deleted.IsSuccess ? BRARENEX.Web.Models.ResourceHandler.Create(true).Message : deleted.ErrorDesc }, JsonRequestBehavior.AllowGet);
        }
        #endregion


        #region "Get Org Details (Package) By OrgId"
        [HttpGet]
        public JsonResult GetOrgDetails(int organizationId)
        {
            // Returns the tenant's details, including its package, as JSON for GET callers.
            var result = _service.GetOrganizationDetail(organizationId);

            return Json(result, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region "Office365 Skype"
        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult RelationshipUrl()
        {
            // The view's model is the reseller relationship URL returned by the service.
            return View(_service.GetResellerRelationshipUrl());
        }

        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult Office365OrganizationSkypeDashboard(int organizationId)
        {
            // The Skype lookup uses the OrganizationId from the loaded tenant rather than the raw
            // parameter. The Skype data travels in ViewBag, while the tenant details are the
            // view's model.
            var orgDetails = _service.GetOrganizationDetail(organizationId);
            Office365SkypeDashboardModel o365SkypeModelInfo = _service.GetSkypeOrganizationDetails(orgDetails.OrganizationId);
            ViewBag.o365SkypeModelInfo = o365SkypeModelInfo;
            return View(orgDetails);
        }

        [HttpGet]
        public ActionResult Office365OrganizationSkypeMeetingSettings(int organizationId)
        {
            var orgDetails = _service.GetOrganizationDetail(organizationId);

            Office365SkypeMeetingConfigModel o365SkypeModelInfo = _service.GetSkypeOrganizationMeetingSettings(orgDetails.OrganizationId);

            // An explicit path is needed because these partials live under Views/Organization, and
            // MVC's default lookup would search only this controller's folder and Shared.
            return PartialView("~/Views/Organization/Office365OrganizationSkypeMeetingSettings.cshtml", o365SkypeModelInfo);
        }

        [HttpGet]
        public ActionResult Office365OrganizationSkypePrivacySettings(int organizationId)
        {
            var orgDetails = _service.GetOrganizationDetail(organizationId);

            // Same pattern as the meeting settings: load the tenant, then fetch its privacy
            // settings by the tenant's OrganizationId.
            Office365SkypePrivacyConfigModel o365SkypeModelInfo = _service.GetSkypeOrganizationPrivacySettings(orgDetails.OrganizationId);

            return PartialView("~/Views/Organization/Office365OrganizationSkypePrivacySettings.cshtml", o365SkypeModelInfo);
        }

        [HttpGet]
        public ActionResult Office365OrganizationSkypePushNotificationSettings(int organizationId)
        {
            var orgDetails = _service.GetOrganizationDetail(organizationId);

            // Same pattern again, this time for push-notification settings.
            Office365SkypePushNotificationConfigModel o365SkypeModelInfo = _service.GetSkypeOrganizationPushNotificationSettings(orgDetails.OrganizationId);

            return PartialView("~/Views/Organization/Office365OrganizationSkypePushNotificationSettings.cshtml", o365SkypeModelInfo);
        }

        [HttpGet]
        public ActionResult Office365OrganizationSkypeFederationSettings(int organizationId)
        {
            var orgDetails = _service.GetOrganizationDetail(organizationId);

            // The view model combines three parts: the stored federation config, the allowed
            // domains and the blocked domains. Both domain lists are keyed by the OrganizationId
            // found on the stored config.
            Office365SkypeFederationSettingsModel o365SkypeModelInfo = new Office365SkypeFederationSettingsModel();
            Office365SkypeFederationSettingsModel federationConfigFromDb = _service.GetSkypeOrganizationFederationSettings(orgDetails.OrganizationId);

            o365SkypeModelInfo.federationConfigInfo = federationConfigFromDb;
            o365SkypeModelInfo.allowedDomainInfo = _service.GetOfficeSkypeFederationSettingDomains(federationConfigFromDb.OrganizationId);
            o365SkypeModelInfo.blockedDomainInfo = _service.GetOfficeSkypeBlockDomains(federationConfigFromDb.OrganizationId);

            return PartialView("~/Views/Organization/Office365OrganizationSkypeFederationSettings.cshtml", o365SkypeModelInfo);
        }

        [HttpPost]
        public ActionResult UpdateOffice365OrganizationSkypeMeetingSettings(Office365SkypeMeetingConfigModel skype)
        {
            // Each update upserts the posted settings and re-renders the same partial with the
            // model the service returns, so the page shows the stored result.
            Office365SkypeMeetingConfigModel o365SkypeModelInfo = _service.UpsertOffice365OrganizationSkypeMeetingSettings(skype);
            return PartialView("~/Views/Organization/Office365OrganizationSkypeMeetingSettings.cshtml", o365SkypeModelInfo);
        }

        [HttpPost]
        public ActionResult UpdateOffice365OrganizationSkypePrivacySettings(Office365SkypePrivacyConfigModel skype)
        {
            Office365SkypePrivacyConfigModel o365SkypeModelInfo = _service.UpsertOffice365OrganizationSkypePrivacySettings(skype);
            return PartialView("~/Views/Organization/Office365OrganizationSkypePrivacySettings.cshtml", o365SkypeModelInfo);
        }

        [HttpPost]
        public ActionResult UpdateOffice365OrganizationSkypePushNotificationSettings(Office365SkypePushNotificationConfigModel skype)
        {
            Office365SkypePushNotificationConfigModel o365SkypeModelInfo = _service.UpsertOffice365OrganizationSkypePushNotificationSettings(skype);
            return PartialView("~/Views/Organization/Office365OrganizationSkypePushNotificationSettings.cshtml", o365SkypeModelInfo);
        }


        /// <summary>
        /// This POST shares its name with the GET above; HttpGet and HttpPost pick which one runs.
        /// It returns the model from the upsert, not the combined three-part model the GET builds.
        /// </summary>
        [HttpPost]
        public ActionResult Office365OrganizationSkypeFederationSettings(Office365SkypeFederationSettingsModel skype)
        {
            Office365SkypeFederationSettingsModel o365SkypeModelInfo = _service.UpsertOffice365OrganizationSkypeFederationDomain(skype);
            return PartialView("~/Views/Organization/Office365OrganizationSkypeFederationSettings.cshtml", o365SkypeModelInfo);
        }
        #endregion
    }
}
