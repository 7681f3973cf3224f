/*
 * An MVC controller for administering email templates and mail settings. Each action passes
 * request data to one of the service clients created in the constructor, builds view models from
 * the results, and returns a view, a partial view, JSON or a redirect. The mail settings actions
 * save either a list of per-template rows or a single per-user row, and the delivery settings
 * action re-shows its form when saving fails. Template editing relies on a list kept in TempData
 * under "EmailTemplateDetailsList", which this controller reads but only writes back after
 * removing one entry. The test-mail action turns query values into a delivery settings model and
 * reports the send status in a view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.Routing;

using BRARENEX.Common.Constants;
using BRARENEX.Common.Logging;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Models.EmailTemplates;
using BRARENEX.Web.Models.MailSettings;
using BRARENEX.Web.Models.Navigation;
using BRARENEX.Web.Models.Setting;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Common;
using BRARENEX.Web.Common.ServiceClients;
using NLog;
using DynamicExpresso;

namespace BRARENEX.Web.Controllers
{
    using Constants = BRARENEX.Web.Models.EmailTemplates.Constants;

    /// <summary>
    /// Read-only session state lets these actions read the session without taking an exclusive
    /// lock, but changes made to the session during a request are not saved.
    /// </summary>
    [SessionStateAttribute(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class EmailTemplateController : BaseController
    {

        /// <summary>
        /// Every action reaches data only through these three clients, which are assigned once per
        /// controller instance in the constructor.
        /// </summary>
        private readonly SettingsServiceClient _settingsServiceClient;
        private readonly EmailTemplateServiceClient _emailTemplateServiceClient;
        private readonly UsersServiceClient _usersServiceClient;

        #region Constructor
        /// <summary>
        /// The clients are created directly with new rather than passed in, so each controller
        /// instance gets its own set.
        /// </summary>
        public EmailTemplateController()
        {
            this._settingsServiceClient = new SettingsServiceClient();
            this._emailTemplateServiceClient = new EmailTemplateServiceClient();
            this._usersServiceClient = new UsersServiceClient();
        }
        #endregion

        #region Mail settings
        /// <summary>
        /// Renders the per-template mail settings inside the dialog layout.
        /// </summary>
        [LayoutInjecter(Layouts.Dialog)]
        [HttpGet]
        public ActionResult ListTemplateForMailSettings()
        {
            return View("ListTemplateForMailSettings", _emailTemplateServiceClient.GetEmailTemplatesSettings());
        }

        [HttpPost]
        public ActionResult SaveMailSettings(MailSettingsListModel mailSettingsList)
        {

            // When SendMail is false, no row is saved, but the user is still redirected home.
            if (mailSettingsList.SendMail)
            {
                foreach (var item in mailSettingsList.MailSettings)
                {
                    // A TemplateId equal to Constants.DefaultLongId marks a row that has not been
                    // stored yet, so it is added. Any other id updates the existing row.
                    if (item.TemplateId == Constants.DefaultLongId)
                    {
                        _emailTemplateServiceClient.AddMailSettings(item);
                    }
                    else
                    {
                        _emailTemplateServiceClient.UpdateMailSettings(item);
                    }
                }
            }

            return RedirectToAction("Index", "Home");
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpGet]
        public ActionResult ListUsersForMailSettings(string templateName)
        {
            return View("ListUsersForMailSettings", _emailTemplateServiceClient.GetAdvanceMailSettings(templateName));
        }

        [HttpPost]
        public ActionResult SaveAdvanceMailSettings(AdvanceMailSettingsModel mailSettings)
        {
            // The same service call runs whichever UserId the model carries, so only SendMail
            // decides whether anything is saved.
            if (mailSettings.SendMail)
            {
                if (mailSettings.UserId == Constants.DefaultLongId)
                {
                    _emailTemplateServiceClient.SaveAdvanceMailSettings(mailSettings);
                }
                else
                {
                    _emailTemplateServiceClient.SaveAdvanceMailSettings(mailSettings);
                }
            }
            // A null result produces an empty response, so the caller gets no view or redirect
            // whether or not anything was saved.
            return null;
        }


        #region Mail Delivery Settings
        [LayoutInjecter(Layouts.Detail)]
        [HttpGet]
        public ActionResult MailDeliverySettings()
        {
            return View("MailDeliverySettings", _emailTemplateServiceClient.GetMailDeliverySettings());
        }

        [LayoutInjecter(Layouts.Detail)]
        [HttpPost]
        public ActionResult SaveMailDeliverySettings(MailDeliverySettingsModel mailSettings)
        {
            // An invalid model re-renders the form with the values the user entered, so the
            // validation messages show beside them.
            if (!ModelState.IsValid)
            {
                return View("MailDeliverySettings", mailSettings);
            }
            var status = _emailTemplateServiceClient.SaveMailDeliverySettings(mailSettings);
            // A null status counts as a failure, just like IsSuccess being false. An error under
            // the empty key appears in the form's validation summary rather than next to a field.
            if (status == null || !status.IsSuccess)
            {
                ModelState.AddModelError(string.Empty, "The mail delivery settings were not saved.");
                return View("MailDeliverySettings", mailSettings);
            }

            return RedirectToAction("Index", "Home");
        }
        #endregion

        #endregion

        #region Action Methods

        /// <summary>
        /// A languageId of 0, the default, means no language was chosen in the request.
        /// </summary>
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int languageId = default(int))
        {
            // The raw languageId, possibly 0, goes to the service. Only the search model below
            // replaces 0 with the default language id, so with no argument the dropdown shows the
            // default language.
            var templates = _emailTemplateServiceClient.GetNotIncludedEmailTemplates(languageId);

            // A null or empty result shows the NoEmailTemplates view instead of the list.
            if (templates != null && templates.Any())
            {
                var emailTemplatesSearch = new EmailTemplatesSearchModel
                {
                    LanguageId = languageId == default(int)
                        ? _settingsServiceClient.GetDefaultLanguageId()
                        : languageId,
                    Languages = _settingsServiceClient.GetLanguages(true).Where(x=>x.IsActive),
                    EmailTemplates = templates
                };
                emailTemplatesSearch.TemplateList = _emailTemplateServiceClient.GetAllTemplates();
                // Only the current page, from CurrentPageIndex and DefaultPageSize, is shown.
                // TotalItemsCount counts every template, not just those on the page, so the pager
                // sees the full size.
                var emailTemplatesListModel = new EmailTemplatesListModel
                {
                    PagedEmailTemplates = templates.ToPagedList(CurrentPageIndex, DefaultPageSize),
                    PagerOptions = new PagerOptions
                    {
                        AggregatorActionName = "Aggregator",
                        AreLinksDisabled = false,
                        PageIndex = CurrentPageIndex,
                        TotalItemsCount = templates.ToList().Count
                    }
                };

                return View(new EmailTemplatesModel
                {
                    EmailTemplatesSearch = emailTemplatesSearch,
                    EmailTemplatesList = emailTemplatesListModel
                });
            }
            else
            {
                return View("NoEmailTemplates");
            }

        }

        /// <summary>
        /// Handles a search from the list page and returns only the list partial. It uses the same
        /// paging settings as Index but takes the templates filtered by language and name.
        /// </summary>
        public PartialViewResult ListEmailTemplates(EmailTemplatesSearchModel emailTemplate)
        {
            var templates = _emailTemplateServiceClient.GetTemplatesByCriteria(emailTemplate.LanguageId, emailTemplate.EmailTemplateName);
            
            var emailTemplatesList = new EmailTemplatesListModel
            {
                PagedEmailTemplates = templates.ToPagedList(CurrentPageIndex, DefaultPageSize),
                PagerOptions = new PagerOptions
                {
                    AggregatorActionName = "Aggregator",
                    AreLinksDisabled = false,
                    PageIndex = CurrentPageIndex,
                    TotalItemsCount = templates.ToList().Count
                }
            };

            return PartialView("_ListView", emailTemplatesList);
        }

        /// <summary>
        /// AllowGet is required here, because MVC refuses to return JSON for a GET request unless
        /// this flag is passed.
        /// </summary>
        public JsonResult GetAllTemplates()
        {
            return Json(_emailTemplateServiceClient.GetAllTemplates(), JsonRequestBehavior.AllowGet);
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult GetDetails(string emailTemplateName, int languageId = default(int), string errorCode = "")
        {
            // The template is fetched by name and language. The rest of the method branches on
            // whether this returns null.
            var response = _emailTemplateServiceClient.GetTemplateByName(emailTemplateName, languageId);

            var emailTemplateModel = new EmailTemplateModel();
            IList<LanguageModel> languages = null;
            List<TypeItemModel> items = null;
            // When the service returns null, the model stays empty and languages and items stay
            // null.
            if (response != null)
            {
                // Missing coordinates are replaced with "00" before being copied into the model.
                if (response.Longitude == null) response.Longitude = "00";
                if (response.Latitude == null) response.Latitude = "00";
                languages = _settingsServiceClient.GetLanguages(true);
                // This Active/Inactive list uses boolean ids and becomes the StatusList of the
                // details model. The model's own StatusList and MailStatusList below use the ids 1
                // and 0 instead.
                items = new List<TypeItemModel>
                {
                    new TypeItemModel
                    {
                        Id = true,
                        Title = HCResources.ACTIVE
                    },
                    new TypeItemModel
                    {
                        Id = false,
                        Title = HCResources.INACTIVE
                    }
                };
                emailTemplateModel = new EmailTemplateModel
                {
                    EmailTemplateId = response.EmailTemplateId,
                    EmailTemplateName = response.EmailTemplateName,
                    Description = response.Description,
                    IsActive = response.IsActive,
                    IsArchived = response.IsArchived,
                    LanguageId = response.LanguageId,
                    IsSystemGenerated = response.IsSystemGenerated,
                    ActiveMailAlert = response.ActiveMailAlert,
                    MailByActivity = response.MailByActivity,
                    LocationDistance = response.LocationDistance,
                    Latitude = response.Latitude,
                    Longitude = response.Longitude,
                    TimeSpan = response.TimeSpan,
                    Days = response.Days,
                    Hours = response.Hours,
                    Minutes = response.Minutes,
                    IsWhenCheckOut = response.IsWhenCheckOut,
                    Abilities = response.Abilities,
                    Condition = response.Condition,
                    AbilityTypes = CommonHelpers.GetNumberOfAbilityTypes(),
                    Languages = languages.Select(x => new SelectListItem { Text = x.Name, Value = x.LanguageId.ToString(), Selected = languageId == x.LanguageId }),
                    SupportedLanguages = languages.Where(x=>x.IsActive).Select(x => x.Name),
                    FromEmail = response.FromEmail,
                    DefaultBodyContent = response.DefaultBodyContent,
                    TemplateArguments = response.TemplateArguments,
                    SystemGeneratedDefaultBodyContent = response.SystemGeneratedDefaultBodyContent,
                    TemplateArgumentsByNeed = response.TemplateArgumentsByNeed,
                    FromEmailAddress = response.FromEmailAddress,
                    FromAdminUserName = response.FromAdminUserName,
                    MailStatus = response.MailStatus,
                    IsBeforeActivityStart = response.IsBeforeActivityStart,
                    IsActivityExpiring = response.IsActivityExpiring,
                    IsAlwaysActive = response.IsAlwaysActive,
                    ToAdminUserName = response.ToAdminUserName,
                    Title = response.Title,
                    MailSubject = response.MailSubject,
                    ToEmailAddress = response.ToEmailAddress,
                    ToName = response.ToName,
                    ToNew = response.ToNew,
                    ToOld = response.ToOld,
                    StatusList = new List<TypeItemModel>
                    {
                        new TypeItemModel {Id = 1, Title = HCResources.ENABLE},
                        new TypeItemModel {Id = 0, Title = HCResources.DISABLE}
                    },
                    MailStatusList = new List<TypeItemModel>
                    {
                        new TypeItemModel {
                            Title = HCResources.ACTIVE,
                            Id = 1
                        },
                        new TypeItemModel {
                            Title = HCResources.INACTIVE,
                            Id = 0
                        }
                    },
                    MailContent = response.MailContent
                };
                // When a language was requested, the id is swapped for Constants.DefaultLongId, so
                // the form carries that marker instead of the fetched template's id.
                if (languageId != default(int)) emailTemplateModel.EmailTemplateId = Constants.DefaultLongId;
                ViewBag.Languages = languages.Select(x => new SelectListItem { Text = x.Name, Value = x.LanguageId.ToString(), Selected = languageId == x.LanguageId });
            }

            EmailTemplateDetailsModel emailTemplateDetailsModel;

            // The Detail view appears only for a template id above Constants.MinimumEntityId or a
            // non-null errorCode. Because errorCode defaults to an empty string rather than null,
            // the second test holds for any non-null response unless null is passed explicitly.
            if (response != null && (response.EmailTemplateId > Constants.MinimumEntityId || errorCode != default(string)))
            {
                // This keeps only the languages whose ids are not in the template's
                // AssociatedLanguages. For example, if languages 1, 2 and 3 exist and 1 is
                // associated, the list holds 2 and 3.
                var associatedLanguages = from c in languages
                    where !response.AssociatedLanguages.Contains(c.LanguageId)
                    select c;

                // IsConflict is true whenever the response names a modifying user.
                // ConditionOperators makes one service call per expression operator to fetch its
                // detail text.
                emailTemplateDetailsModel = new EmailTemplateDetailsModel
                {
                    EmailTemplate = emailTemplateModel,
                    Languages = associatedLanguages.Select(x => new SelectListItem { Text = x.Name, Value = x.LanguageId.ToString() }).ToList(),
                    IsDefaultLanguage = response.LanguageId == _settingsServiceClient.GetDefaultLanguageId(),
                    IsConflict = response.ModifiedByFullName != default(string),
                    ModifiedBy = response.ModifiedByFullName != default(string) ? response.ModifiedByFullName : default(string),
                    VariableList = _emailTemplateServiceClient.GetEmailTemplateArguments(),
                    ErrorCode = errorCode,
                    StatusList = items,
                    ConditionVariableList = _emailTemplateServiceClient.GetEmailTemplateConditionArguments(),
                    ObjectOperatorsDictionary = new ObjectOperatorsDictionaryModel().GetObjectOperatorsDictionary(),
                    ObjectTypeDictionary = new EmailAttributeObjectTypeModel().GetAttributeObjectTypeDictionary(),
                    ConditionOperators =
                        new ObjectOperatorsDictionaryModel().GetExpressionOperatorsEnumeration()
                            .Select(e => new EmailTemplateConditionOperatorModel()
                            {
                                OPerator = e.Value, 
                                OperatorDetail = _emailTemplateServiceClient.GetExpressionOperatorInfoDetail("Op",e.Key.ToString(),e.Value.ToString())
                            })
                            .ToList()
            };
                return View("Detail", emailTemplateDetailsModel);
            }

            // A template that did not qualify for the detail view sends the user back to the list
            // in that template's language.
            if (response != null)
                return RedirectToAction("Index", new { languageId = response.LanguageId });

            // A null response returns null, which MVC sends as an empty response.
            return null;
        }

        /// <summary>
        /// With input validation off, HTML in the body fields reaches the action instead of being
        /// rejected by request validation.
        /// </summary>
        [LayoutInjecter(Layouts.Detail)]
        [HttpPost]
        [ValidateInput(false)]
        public ActionResult EditEmailTemplate(EmailTemplateModel model)
        {
            // A missing system-generated body falls back to the submitted default body, so it is
            // never null when the update is sent.
            if (model.SystemGeneratedDefaultBodyContent == null)
            {
                model.SystemGeneratedDefaultBodyContent = model.DefaultBodyContent;
            }
            // A missing TempData entry casts to null, and the list handling below is then skipped.
            var idList = (IList<EmailTemplateModel>)TempData["EmailTemplateDetailsList"];
            var currentModel = new EmailTemplateModel();

            if (idList != null && idList.Any())
            {
                // The first entry whose LanguageId matches the submitted one becomes the current
                // model. If none match, currentModel stays a fresh empty instance.
                var getTemplateModel = idList.Where(id => id.LanguageId == model.LanguageId);

                if (getTemplateModel != null && getTemplateModel.Any())
                {
                    currentModel = getTemplateModel.FirstOrDefault();
                }
                // The shortened list is put back into TempData only when it held more than one
                // entry. Reading TempData marks the entry for removal, so a single-entry list does
                // not reach the next request.
                if (idList.Count > 1)
                {
                    idList.Remove(currentModel);
                    TempData["EmailTemplateDetailsList"] = idList;

                    // For a non-default language, both body fields are taken from the template in
                    // the default language. That template is fetched twice, once for each field.
                    if (model.LanguageId != model.DefaultLanguageModel)
                    {
                        model.DefaultBodyContent = _emailTemplateServiceClient.GetTemplateByName(model.EmailTemplateName, model.DefaultLanguageModel).DefaultBodyContent;
                        model.SystemGeneratedDefaultBodyContent = _emailTemplateServiceClient.GetTemplateByName(model.EmailTemplateName, model.DefaultLanguageModel).SystemGeneratedDefaultBodyContent;
                    }
                }
            }
            // The update is sent whether or not any TempData list was found.
            _emailTemplateServiceClient.UpdateEmailTemplate(model);
            // After saving, the list always opens in the default language rather than in the one
            // that was edited.
            return RedirectToAction("Index", new { languageId = _settingsServiceClient.GetDefaultLanguageId() });
        }

        /// <summary>
        /// No deletion happens here. The action only builds the Delete confirmation view, giving it
        /// the template id and route values that name this controller and the list action through
        /// Constants.
        /// </summary>
        public ActionResult DeleteEmailTemplate(int emailTemplateId)
        {
            return
                View("Delete",
                     new DeleteModel
                     {
                         DeleteParamterCollection = new RouteValueDictionary(new
                         {
                             emailTemplateId,
                             controller = Constants.EmailTemplateController,
                             action = Constants.ListAction
                         }),
                         DeleteText = HCResources.DELETE_EMAIL_TEMPLATE,
                         EntityId = emailTemplateId
                     });
        }

        /// <summary>
        /// All delivery settings for the test mail come from the request parameters rather than
        /// from stored settings. fromAddress fills both FromAddress and FromEmailAddress, toAddress
        /// fills ToEmailAddress and ToAddress, and SendTestEmail is always true.
        /// </summary>
        public ActionResult SendEmail(string toAddress, string fromAddress, string authUser, string authPassword, string smtpServer, string dnsServer, string mailDeliveryType, bool enableSsl, bool smtpAuthentication, int smtpPort)
        {
            var model =
                     new SendEmailModel
                     {
                         SetDeliveryModel = new MailDeliverySettingsModel
                         {
                             MailDeliveryType = mailDeliveryType,
                             SmtpServer = smtpServer,
                             DnsServer = dnsServer,
                             FromAddress = fromAddress,
                             EnableSsl = enableSsl,
                             SmtpPassword = authPassword,
                             SmtpPort = smtpPort,
                             SmtpUsername = authUser,
                             SmtpAuthentication = smtpAuthentication,
                             SendTestEmail = true,
                             ToEmailAddress = toAddress,
                             FromEmailAddress = fromAddress
                         },
                         ToAddress = toAddress
                     };
            // the test mail goes to the address with these settings; the dialog tells whether it was sent
            model.Status = _emailTemplateServiceClient.SendMail(model.SetDeliveryModel);
            // The SendEmail view gets the same model, now carrying the status returned by
            // SendMail.
            return View("SendEmail", model);
        }
        #endregion
    }
}
