/*
 * Serves the pages, partial views and JSON endpoints for managing resource mailboxes in an
 * Exchange organization: listing, creating, deleting, enabling or disabling them, and editing
 * their archive, properties, email addresses, memberships, recipient permissions and booking
 * policies. Actions hand the actual reads and writes to service client objects and only shape the
 * results into views, ViewBag entries, redirects or JSON. Most settings pages come in pairs. A GET
 * action loads the mailbox's dashboard counters to fill ViewBag.MailboxId and
 * ViewBag.OrganizationId and passes a settings model to a widget view. The matching POST action
 * saves through a client, reports through _messageAlerter, and on success redirects to a decrypted
 * return URL.
 */
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.Helpers;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Office365;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.Setting;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Common.Constants;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.SessionState;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Requests for this controller get read-only session access, so ASP.NET does not take the
    /// exclusive per-session lock, and several of these requests from one browser session can run
    /// at the same time.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class ExchangeResourceMailboxController : BaseController
    {
        /// <summary>
        /// Client for the organization's mail domains, used only when the add-mailbox form builds
        /// its domain select list in the GET and POST AddMailbox actions.
        /// </summary>
        readonly ExgMailDomainServiceClient _domainClient;
        /// <summary>
        /// Resource-mailbox client shared by the actions that use this field; many actions further
        /// down create their own local ExchangeResourceMailboxServiceClient instead of using it.
        /// </summary>
        readonly ExchangeResourceMailboxServiceClient _mbxClient;
        #region Constructors

        /// <summary>
        /// Both clients are created with their parameterless constructors, so each controller
        /// instance, and with MVC's default activation each request, gets its own pair.
        /// </summary>
        public ExchangeResourceMailboxController() : base()
        {
            _domainClient = new ExgMailDomainServiceClient();
            _mbxClient = new ExchangeResourceMailboxServiceClient();
        }

        #endregion

        #region Mailbox

        /// <summary>
        /// Renders one mailbox's dashboard from a single counters call: that object supplies the
        /// mailbox name, the organization id, the extended-property text and the view model. The
        /// organization id comes from the counters, not from the request, so callers only need to
        /// pass the mailbox id.
        /// </summary>
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult MailboxDashboard(int mailboxId)
        {

            //Gettiong DashboardCounters
            var mbxDashCounters = _mbxClient.GetExchangeResourceMailboxDashboardCounter(mailboxId);

            ViewBag.MailboxName = mbxDashCounters.MailboxName;
            ViewBag.MailboxId = mailboxId;
            ViewBag.OrganizationId = mbxDashCounters.ExchangeOrganizationId;
            // BackToPage is set to an empty string, so this dashboard gets no return target from
            // this action.
            ViewBag.BackToPage = string.Empty;

            // Starts as an empty string so the view gets a string even when none of the fifteen
            // custom attributes has a value; each non-blank attribute below adds its label and
            // value to it.
            ViewBag.ExtendedProperty = string.Empty;

            // Attribute 1 replaces the empty start value instead of appending, which gives the
            // same text because the start is empty. Labels are joined to values with no separator:
            // with attribute 1 set to "A", attribute 3 set to "C" and the rest blank, the result
            // is "Custom Attribute 1ACustom Attribute 3C".
            if (!string.IsNullOrWhiteSpace(mbxDashCounters.CustomAttribute1))
            {
                ViewBag.ExtendedProperty = "Custom Attribute 1" + mbxDashCounters.CustomAttribute1;
            }


            // From here on each attribute is appended in numeric order. Values that are null,
            // empty or whitespace-only are skipped, so the numbers in the text can have gaps.
            if (!string.IsNullOrWhiteSpace(mbxDashCounters.CustomAttribute2))
            {
                ViewBag.ExtendedProperty = ViewBag.ExtendedProperty + "Custom Attribute 2" + mbxDashCounters.CustomAttribute2;
            }

            if (!string.IsNullOrWhiteSpace(mbxDashCounters.CustomAttribute3))
            {
                ViewBag.ExtendedProperty = ViewBag.ExtendedProperty + "Custom Attribute 3" + mbxDashCounters.CustomAttribute3;
            }

            if (!string.IsNullOrWhiteSpace(mbxDashCounters.CustomAttribute4))
            {
                ViewBag.ExtendedProperty = ViewBag.ExtendedProperty + "Custom Attribute 4" + mbxDashCounters.CustomAttribute4;
            }

            if (!string.IsNullOrWhiteSpace(mbxDashCounters.CustomAttribute5))
            {
                ViewBag.ExtendedProperty = ViewBag.ExtendedProperty + "Custom Attribute 5" + mbxDashCounters.CustomAttribute5;
            }

            if (!string.IsNullOrWhiteSpace(mbxDashCounters.CustomAttribute6))
            {
                ViewBag.ExtendedProperty = ViewBag.ExtendedProperty + "Custom Attribute 6" + mbxDashCounters.CustomAttribute6;
            }

            if (!string.IsNullOrWhiteSpace(mbxDashCounters.CustomAttribute7))
            {
                ViewBag.ExtendedProperty = ViewBag.ExtendedProperty + "Custom Attribute 7" + mbxDashCounters.CustomAttribute7;
            }

            if (!string.IsNullOrWhiteSpace(mbxDashCounters.CustomAttribute8))
            {
                ViewBag.ExtendedProperty = ViewBag.ExtendedProperty + "Custom Attribute 8" + mbxDashCounters.CustomAttribute8;
            }

            if (!string.IsNullOrWhiteSpace(mbxDashCounters.CustomAttribute9))
            {
                ViewBag.ExtendedProperty = ViewBag.ExtendedProperty + "Custom Attribute 9" + mbxDashCounters.CustomAttribute9;
            }

            if (!string.IsNullOrWhiteSpace(mbxDashCounters.CustomAttribute10))
            {
                ViewBag.ExtendedProperty = ViewBag.ExtendedProperty + "Custom Attribute 10" + mbxDashCounters.CustomAttribute10;
            }

            if (!string.IsNullOrWhiteSpace(mbxDashCounters.CustomAttribute11))
            {
                ViewBag.ExtendedProperty = ViewBag.ExtendedProperty + "Custom Attribute 11" + mbxDashCounters.CustomAttribute11;
            }

            if (!string.IsNullOrWhiteSpace(mbxDashCounters.CustomAttribute12))
            {
                ViewBag.ExtendedProperty = ViewBag.ExtendedProperty + "Custom Attribute 12" + mbxDashCounters.CustomAttribute12;
            }
            if (!string.IsNullOrWhiteSpace(mbxDashCounters.CustomAttribute13))
            {
                ViewBag.ExtendedProperty = ViewBag.ExtendedProperty + "Custom Attribute 13" + mbxDashCounters.CustomAttribute13;
            }
            if (!string.IsNullOrWhiteSpace(mbxDashCounters.CustomAttribute14))
            {
                ViewBag.ExtendedProperty = ViewBag.ExtendedProperty + "Custom Attribute 14" + mbxDashCounters.CustomAttribute14;
            }
            if (!string.IsNullOrWhiteSpace(mbxDashCounters.CustomAttribute15))
            {
                ViewBag.ExtendedProperty = ViewBag.ExtendedProperty + "Custom Attribute 15" + mbxDashCounters.CustomAttribute15;
            }


            // The view name is given explicitly because it differs from the action name; the
            // counters object serves as the model.
            return View("ResourceMailboxDashboard", mbxDashCounters);
        }

        /// <summary>
        /// Retrived Organization Exchange Resource Mailboxes
        /// </summary>

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.List)]
        public ActionResult Index(int organizationId, string organizationName = "")
        {
            //Storing Organaization Id in ViewBag for futue refference
            ViewBag.OrganizationId = organizationId;
            // Only the organization id and name are stored for the view, and no mailbox data is
            // fetched here; ListMailboxes returns the list for a search model. organizationName is
            // an empty string when the query leaves it out.
            ViewBag.OrganizationName = organizationName;

            return View("ResourceMailboxes");
        }

        /// <summary>
        /// Needs two lookups in order. The counters give the organization id, which then loads the
        /// organization's policy information into ViewBag.ExchPolicyInfo. The mailbox's own policy
        /// becomes the model of the policy widget view.
        /// </summary>
        public ActionResult ResourceMailboxPolicySettings(int mailboxId)
        {
            var mbxDashCounters = _mbxClient.GetExchangeResourceMailboxDashboardCounter(mailboxId);

            ViewBag.MailboxName = mbxDashCounters.MailboxName;
            ViewBag.MailboxId = mailboxId;
            ViewBag.OrganizationId = mbxDashCounters.ExchangeOrganizationId;
            ViewBag.ExchPolicyInfo = _mbxClient.GetOrganizationPoliciesInformation(mbxDashCounters.ExchangeOrganizationId);
            var mbxModel = _mbxClient.GetResourceMailboxPolicy(mailboxId);
            return View("Widgets/ResourceMailboxPolicySettings", mbxModel);

        }

        /// <summary>
        /// Saves only when model binding validated the posted policy, and a true result from the
        /// client redirects to the mailbox dashboard. A false result and an invalid model both fall
        /// through and redisplay the policy settings view.
        /// </summary>
        [HttpPost]
        public ActionResult UpdateResourceMailboxPolicy(ResourceMailboxPropertiesModel updateExchangeResMailboxSettings)
        {

            if (ModelState.IsValid)
            {
                bool result = _mbxClient.UpdateResourceMailboxPolicy(updateExchangeResMailboxSettings);
                if (result)
                {
                    return RedirectToAction("MailboxDashboard", new { mailboxId = updateExchangeResMailboxSettings.MailboxId });
                }

            }

            // ViewBag is rebuilt the same way as in ResourceMailboxPolicySettings, using the
            // posted MailboxId, because ViewBag values from the GET request do not carry over to
            // this POST.
            var mbxDashCounters = _mbxClient.GetExchangeResourceMailboxDashboardCounter(updateExchangeResMailboxSettings.MailboxId);

            ViewBag.MailboxName = mbxDashCounters.MailboxName;
            ViewBag.MailboxId = updateExchangeResMailboxSettings.MailboxId;
            ViewBag.OrganizationId = mbxDashCounters.ExchangeOrganizationId;
            ViewBag.ExchPolicyInfo = _mbxClient.GetOrganizationPoliciesInformation(mbxDashCounters.ExchangeOrganizationId);
            return View("Widgets/ResourceMailboxPolicySettings");

        }

        /// <summary>
        /// Passes the bound search model straight to the client and renders the returned list as a
        /// partial view; no paging or filtering is done in this action.
        /// </summary>
        public PartialViewResult ListMailboxes(ExchangeResourceMailboxSearchModel mailbox)
        {
            var mbxlist = _mbxClient.GetAllResourceMailboxes(mailbox);
            return PartialView("Widgets/ResourceMailboxList", mbxlist);
        }


        #endregion

        #region Mailbox actions

        /// <summary>
        /// Requires the AddExchangeResourceMailbox right. Builds an empty mailbox model for the
        /// organization, fills the Office 365 tenant list and the domain list, and defaults both
        /// the domain name and the domain alias to the primary domain.
        /// </summary>
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        [ValidateRights("ExchangeResourceMailbox-AddExchangeResourceMailbox", PermissionActions.Alert)]
        public ActionResult AddMailbox(int organizationId)
        {
            //Creating new mailbox model
            ExchangeResourceMailboxModel model = new ExchangeResourceMailboxModel();
            
            //Setting organization Id
            model.ExchangeOrganizationId = organizationId;

            // Tenants for the resource-mailbox item type become select options whose value is the
            // tenant id as a string and whose text is the tenant name.
            Office365TenantClient office365Tenant = new Office365TenantClient();
            model.Office365Tenants = office365Tenant.GetOffice365Tenents(organizationId, ItemTypes.ResourceMailbox).ConvertToSelectList<Office365TenantModel>(res => res.Office365TenentId.ToString(), res => res.Office365TenentName);

            //getting Domains

            var primaryDomain = _domainClient.GetExchangePrimaryMailDomain(organizationId);
            // Both fields receive the same value, an at sign followed by the primary domain: a
            // primary domain of example.com gives "@example.com". The primary-domain result is
            // dereferenced directly, so the client has to return one for the form to render.
            model.DomainName = model.DomainAlias = $"@{primaryDomain.MailDomain}";
            model.ExchangeOrganizationId = organizationId;
            // Lists every mail domain of the organization, verified or not, with the domain string
            // as both value and text. The POST action's failure path lists only verified domains.
            model.DomainsList = _domainClient.GetOrganizationMailDomains(organizationId).ConvertToSelectList<ExchangeMailDomainModel>(dsl => dsl.MailDomain, dsl => dsl.MailDomain);

            return View("AddResourceMailbox", model);
        }


        /// <summary>
        /// Adding Mailbox for organization
        /// </summary>
        [HttpPost]
        public ActionResult AddMailbox(ExchangeResourceMailboxModel model)
        {
            // A valid model creates the mailbox. An invalid one skips the service entirely and
            // redisplays the form after the lists are refilled at the end of the method.
            if (ModelState.IsValid)
            {
                //Settinng login created by
                model.CreatedBy = LoggedInUserId;
                // Keeps only verified domains for the select list. It is built before the add call
                // so that the failure branch can put it back on the model without another lookup.
                var domainsList = _domainClient.GetOrganizationMailDomains(model.ExchangeOrganizationId).Where(m => m.IsVerified).ConvertToSelectList<ExchangeMailDomainModel>(dsl => dsl.MailDomain, dsl => dsl.MailDomain);


                //Adding user to Exchange Organization
                var result = _mbxClient.AddResourceMailbox(model);

                // A null result is handled like a failed one. Because there is no result message
                // in that case, the alert falls back to the fixed add-failed message constant.
                if (result == null || result.Status == ServiceResultStatus.Failed)
                {

                    _messageAlerter.Alert(result == null ? MessageConstants.ADD_EXCHANGE_RESOURCE_MAILBOX_FAILED : result.Message, PermissionActions.Alert);

                    model.DomainsList = domainsList;
                    return View("AddResourceMailbox", model);
                }

                // On success the service message is alerted first. An empty or whitespace NextStep
                // redirects to the dashboard of the new mailbox identified by result.ItemId. Any
                // other NextStep is sent back as the raw response body through Content instead of
                // a redirect.
                _messageAlerter.Alert(result.Message);
                if (string.IsNullOrWhiteSpace(result.NextStep))
                    return RedirectToAction(nameof(MailboxDashboard), new { mailboxId = result.ItemId });
                return Content(result.NextStep);
            }

            // Invalid-model path: UpdateDomainsList refills the domain list on the model itself.
            // The tenant list is fetched again only when the posted model's list is null, so a
            // list that came back with the post is reused.
            model.UpdateDomainsList();
            model.Office365Tenants = model.Office365Tenants ?? new Office365TenantClient().GetOffice365Tenents(model.ExchangeOrganizationId, ItemTypes.ResourceMailbox).ConvertToSelectList<Office365TenantModel>(res => res.Office365TenentId.ToString(), res => res.Office365TenentName);

            return View("AddResourceMailbox", model);
        }
        /// <summary>
        /// Requires an anti-forgery token and the AddExchangeResourceMailbox right. It always ends
        /// with a redirect to the organization's mailbox list, whether the delete ran, was blocked
        /// or failed, and the outcome is reported only through alerts.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExchangeResourceMailbox-AddExchangeResourceMailbox", PermissionActions.Alert)]
        public ActionResult DeleteMailbox(int mailboxId)
        {

            // The return URL is computed before the delete, while the mailbox still exists. If the
            // counters call returns null, the null-conditional leaves the value empty, giving
            // "~/ExchangeResourceMailbox/Index?organizationId=".
            var returnUrl = Url.Content("~/ExchangeResourceMailbox/Index?organizationId=" + _mbxClient.GetExchangeResourceMailboxDashboardCounter(mailboxId)?.ExchangeOrganizationId);

            //get mailbox information
            var mbx = _mbxClient.GetExchangeResourceMailboxDashboardCounter(mailboxId);
            // Clearing first means the IsValid check below sees only alerts raised during this
            // request.
            _messageAlerter.ClearAlert();

            //checking user or null
            if (mbx != null && mbx.ArchiveMailboxEnabled.GetValueOrDefault())
            {
                // A mailbox with an enabled archive is not deleted: this alert makes IsValid
                // false, so the delete call is skipped. A null ArchiveMailboxEnabled counts as
                // false through GetValueOrDefault, and a null mailbox skips this check and goes on
                // to the delete.
                _messageAlerter.Alert(MessageConstants.REMOVE_ARCHIVE_MAILBOX_FIRST, PermissionActions.Alert);
            }


            if (_messageAlerter.IsValid())
            {
                // A Fail status is handed to AlertServiceOutput as a whole; any other status
                // alerts only its message text.
                var status = _mbxClient.DeleteResourceMailbox(mailboxId);

                if (status.Status == ServiceResultStatus.Fail)
                    _messageAlerter.AlertServiceOutput(status);
                else
                    _messageAlerter.Alert(status.Message);
            }

            return Redirect(returnUrl);
        }

        /// <summary>
        /// Sends an update model that carries only MailboxId and IsDisabled, so every other
        /// property of ExchangeResourceMailboxModel keeps its default value. The service output is
        /// alerted, and the browser returns to the organization's mailbox list, resolved before the
        /// change as in DeleteMailbox.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExchangeResourceMailbox-AddExchangeResourceMailbox", PermissionActions.Alert)]
        public ActionResult EnDisableMailbox(int mailboxId, bool isDisabled)
        {
            _messageAlerter.ClearAlert();
            var returnUrl = Url.Content("~/ExchangeResourceMailbox/Index?organizationId=" + _mbxClient.GetExchangeResourceMailboxDashboardCounter(mailboxId)?.ExchangeOrganizationId);

            _messageAlerter.ClearAlert();

            var status = _mbxClient.UpdateResourceMailbox(new ExchangeResourceMailboxModel { MailboxId = mailboxId, IsDisabled = isDisabled });
            _messageAlerter.AlertServiceOutput(status);
            return Redirect(returnUrl);
        }


        #endregion

        #region Widgets

        /// <summary>
        /// Loads the archive settings for the mailbox and renders them as a partial view whose name
        /// is "Widgets/" followed by the ArchWidgetSettings layout value converted to a string.
        /// </summary>
        public PartialViewResult ArchvieMbxSettingsWidget(int mailboxId)
        {
            ArchiveMailboxModel model = _mbxClient.GetArchiveMailboxSettings(mailboxId);
            return PartialView("Widgets/" + BRARENEX.Web.Common.Enums.Layouts.ArchWidgetSettings, model);
        }


        /// <summary>
        /// Getting Archive Mailbox settings
        /// </summary>
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult AddArchiveMailbox(int mailboxId, bool isUpdate = false)
        {
            // Uses its own client instance rather than _mbxClient. The counters supply the
            // organization id for ViewBag, and the current archive settings become the form model.
            var umbxClient = new ExchangeResourceMailboxServiceClient();
            var mbx = umbxClient.GetExchangeResourceMailboxDashboardCounter(mailboxId);
            ViewBag.MailboxId = mailboxId;
            ViewBag.OrganizationId = mbx.ExchangeOrganizationId;
           
            var archive = umbxClient.GetArchiveMailboxSettings(mailboxId);
            return View("AddArchiveMailbox", archive);
        }
        /// <summary>
        /// Adding Archive Mailbox
        /// </summary>
        [HttpPost]
        public ActionResult AddArchiveMailbox(ArchiveMailboxModel model)
        {
            // Enables the archive when the model is valid. The service output is alerted whether
            // the call succeeded or not. Only a Success status redirects to the dashboard, with
            // OrganizationMailboxId used as the mailbox id.
            var umbxClient = new ExchangeResourceMailboxServiceClient();
            if (ModelState.IsValid)
            {
                var result = umbxClient.EnableArchiveMailbox(model);
                _messageAlerter.AlertServiceOutput(result);
                if (result.Status == ServiceResultStatus.Success)
                    return RedirectToAction(nameof(MailboxDashboard), new { mailboxId = model.OrganizationMailboxId });

            }

            // Failure and invalid-model path: ViewBag is refilled from the counters and the posted
            // model is shown again, so the form keeps what the user entered.
            var mbx = umbxClient.GetExchangeResourceMailboxDashboardCounter(model.OrganizationMailboxId);
            ViewBag.MailboxId = model.OrganizationMailboxId;
            ViewBag.OrganizationId = mbx.ExchangeOrganizationId;
            return View("AddArchiveMailbox", model);
        }


        /// <summary>
        /// Protected like DeleteMailbox. The return URL is resolved before the archive state
        /// changes, earlier alerts are cleared, and the enable or disable output is alerted before
        /// the redirect to the organization's mailbox list.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExchangeResourceMailbox-AddExchangeResourceMailbox", PermissionActions.Alert)]
        public ActionResult EnDisableArchiveMailbox(int mailboxId, bool isDisabled)
        {

            var returnUrl = Url.Content("~/ExchangeResourceMailbox/Index?organizationId=" + _mbxClient.GetExchangeResourceMailboxDashboardCounter(mailboxId)?.ExchangeOrganizationId);

            _messageAlerter.ClearAlert();
            var status = _mbxClient.EnDisableArchiveMailbox(mailboxId, isDisabled);
            _messageAlerter.AlertServiceOutput(status);

            return Redirect(returnUrl);
        }


        /// <summary>
        /// Identity general = > Upn, firstname, lastname,displayname, company, office, initiall
        /// </summary>
        public ActionResult EditResourceMailboxGeneralProperties(int mailboxId)
        {
            
            // Widgets.ResourceMbxGeneralPropertiesSettingsWidget is called with the mailbox id
            // before the widget view renders; this action passes no model to the view and does not
            // use any return value from the call.
            Widgets.ResourceMbxGeneralPropertiesSettingsWidget(mailboxId);
            
            return View("Widgets/ResourceMbxGeneralPropertiesSettingsWidget");
        }

        /// <summary>
        /// Answers with JSON rather than a view. success is true in two cases: when
        /// HCConstants.MsftConnection is set, where nothing is saved and an information alert is
        /// raised, and when the service reports Success. Every other path returns success false.
        /// </summary>
        [HttpPost]
        public ActionResult SaveResourceMailboxGeneralProperties(UpdateUserMailboxGeneralPropertiesModel updateExchangeGeneralProperties)
        {
            // The return URL is read from the request's backToPageUrl value, looked up across
            // query string and form, and decrypted before anything else runs.
            string backToPageUrl = BRARENEX.Common.CrytographyHelper.Decrypt(Request["backToPageUrl"]);

            // This check comes before validation, so while MsftConnection is set even an invalid
            // model gets success true and no save is attempted.
            if (HCConstants.MsftConnection)
            {
                _messageAlerter.Alert(MessageConstants.WIDGET_SETTING_NO_POWERSHLL_SUPPORT, PermissionActions.Information);
                return Json(new { success = true });

            }

            if (ModelState.IsValid)
            {
                var status = _mbxClient.UpdateResourceMailboxGeneralProperties(updateExchangeGeneralProperties);
                if (status.Status == ServiceResultStatus.Success)
                {
                    _messageAlerter.AlertServiceOutput(status);
                    // With IsAutoSync set, the JSON also carries status.JobId, giving the caller
                    // the id of the job the service reported.
                    if (updateExchangeGeneralProperties.IsAutoSync)
                        return Json(new { success = true, jobId = status.JobId });
                    return Json(new { success = true });
                }
            }
            else
                _messageAlerter.Alert(ModelState.SelectMany(m => m.Value.Errors.Select(x => x.ErrorMessage)).ToArray());

            // A non-success service status reaches this point without an alert from this action.
            // Invalid models were already alerted above with every model-state error message
            // flattened into one array.
            Widgets.ResourceMbxGeneralPropertiesSettingsWidget(updateExchangeGeneralProperties.MailboxId);

            return Json(new { success = false });
        }

        /// <summary>
        /// Takes the mailbox id under the parameter name userMailboxId, so requests must use that
        /// key; a value named mailboxId would not bind to it.
        /// </summary>
        public ActionResult EditResourceMailboxAdvancedProperties(int userMailboxId)
        {

            Widgets.ResourceMbxAdvancePropertiesSettingsWidget(userMailboxId);
            return View("Widgets/ResourceMailboxAdvancedSettingsWidget");
        }


        /// <summary>
        /// Follows the same flow as the general-properties save. MsftConnection short-circuits with
        /// success true, a valid model is sent to the service, and only a Success status returns
        /// success true. There is no job id in this response, and the MsftConnection alert uses the
        /// alerter's default type.
        /// </summary>
        [HttpPost]
        public ActionResult SaveResourceMailboxAdvancedProperties(BRARENEX.Web.Models.Exchange.UserMailboxAdvancedPropertiesModel updateExchangeAdvancedProperties)
        {
            string backToPageUrl = BRARENEX.Common.CrytographyHelper.Decrypt(Request["backToPageUrl"]);
            string postBackSource = BRARENEX.Common.CrytographyHelper.Decrypt(Request["postBackSource"]);
            if (HCConstants.MsftConnection)
            {
                _messageAlerter.Alert(MessageConstants.WIDGET_SETTING_NO_POWERSHLL_SUPPORT);
                return Json(new { success = true });
            }

            if (ModelState.IsValid)
            {
                var status = _mbxClient.UpdateResourceMailboxAdvancedProperties(updateExchangeAdvancedProperties);
                if (status.Status == ServiceResultStatus.Success)
                {
                    _messageAlerter.AlertServiceOutput(status);
                    return Json(new { success = true });
                }
            }
            else
                _messageAlerter.Alert(ModelState.SelectMany(m => m.Value.Errors.Select(x => x.ErrorMessage)).ToArray());

            // As in the general save, the widget helper runs for the posted MailboxId before the
            // success false response is returned.
            Widgets.ResourceMbxAdvancePropertiesSettingsWidget(updateExchangeAdvancedProperties.MailboxId);
            return Json(new { success = false });
        }

        #region Email Settings


        /// <summary>
        /// Shows the email-address editor with the dashboard counters as its model. The address
        /// list itself is returned separately by ListResourceMailboxEmailAddresses as a partial
        /// view.
        /// </summary>
        [HttpGet]
        public ActionResult EditResourceMailboxEmailAddresses(int mailboxId)
        {

            //get mailbox information
            var mailbox = _mbxClient.GetExchangeResourceMailboxDashboardCounter(mailboxId);
            ViewBag.MailboxId = mailboxId;

            return View("Widgets/ResourceMailboxEmailAddresses", mailbox);
        }

        public PartialViewResult ListResourceMailboxEmailAddresses(int mailboxId)
        {
            var mailboxEmailAddressesModel = _mbxClient.GetResourceMailboxEmailAddresses(mailboxId);
            return PartialView("Widgets/ResourceMailboxEmailAddressList", mailboxEmailAddressesModel);
        }


        /// <summary>
        /// The three address actions share one shape. They need an anti-forgery token and the
        /// AddExchangeResourceMailbox right, pass the address and an optional organizationMSOLId
        /// (an empty string when omitted) to the client with null as the third argument, and return
        /// the client's status object as JSON.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExchangeResourceMailbox-AddExchangeResourceMailbox", PermissionActions.Alert)]
        public JsonResult AddResourceMailboxEmailAddresses(int mailboxId, string emailaddress, string organizationMSOLId = "")
        {
            var status = _mbxClient.AddResourceMailboxEmailAddresses(mailboxId, emailaddress, null, organizationMSOLId);
            return this.Json(status, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Removes one address with the same argument order as the add call. The status is
        /// serialized as is, so the caller reads success or failure from it; no alert is raised.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExchangeResourceMailbox-AddExchangeResourceMailbox", PermissionActions.Alert)]
        public JsonResult DeleteResourceMailboxEmailAddresses(int mailboxId, string emailaddress, string organizationMSOLId = "")
        {
            var status = _mbxClient.DeleteResourceMailboxEmailAddresses(mailboxId, emailaddress, null, organizationMSOLId);
            return this.Json(status, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Makes the given address the primary one; as with add and delete, the outcome reaches the
        /// caller only through the returned status JSON.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [ValidateRights("ExchangeResourceMailbox-AddExchangeResourceMailbox", PermissionActions.Alert)]
        public JsonResult SetPrimaryEmailAddresses(int mailboxId, string emailaddress, string organizationMSOLId = "")
        {
            var status = _mbxClient.SetPrimaryResourceMailboxEmailAddresses(mailboxId, emailaddress, null, organizationMSOLId);
            return this.Json(status, JsonRequestBehavior.AllowGet);
        }
        #endregion Email Settings

        #region MemberShip
        /// <summary>
        /// Fills ViewBag with the mailbox id, name and organization id, plus the organization's
        /// culture code from GetOrganizationLocalization. It then shows the current memberships,
        /// loaded with null as the second argument, in the membership widget.
        /// </summary>
        public ActionResult EditResourceMailboxMemberShip(int mailboxId)
        {
            var mbxMemberShipServiceClient = new ExchangeResourceMailboxServiceClient();
            var mbx = mbxMemberShipServiceClient.GetExchangeResourceMailboxDashboardCounter(mailboxId);
            ViewBag.MailboxId = mailboxId;
            ViewBag.MailboxName = mbx.MailboxName;
            ViewBag.OrganizationId = mbx.ExchangeOrganizationId;
            ViewBag.CountryCode = GetOrganizationLocalization(mbx.ExchangeOrganizationId).CutureCode;
            ExchangeMemberShipModel model = mbxMemberShipServiceClient.GetMemberships(mailboxId, null);
            return View("Widgets/ResourceMemberShipSettingsWidget", model);
        }

        /// <summary>
        /// Runs the membership search on a thread-pool task and blocks on Wait until it finishes,
        /// so the action still returns only after the data is loaded. The result reaches the
        /// partial view only through TempData["DistributionLists"], because no model is passed. An
        /// exception inside the task is rethrown by Wait wrapped in an AggregateException.
        /// </summary>
        public ActionResult ListAllDistributionLists(ExchangeMemberShipSearchModel searchModel)
        {
            Task task = Task.Factory.StartNew(() =>
            {
                var mailboxServiceClient = new ExchangeResourceMailboxServiceClient();
                var mems = mailboxServiceClient.ListExchangeResourceMailboxMemberships(searchModel);
                TempData["DistributionLists"] = mems;


            });
            task.Wait();


            return PartialView("Widgets/AllDistributionListsTemplate");

        }

        [HttpPost]
        public ActionResult EditResourceMailboxMemberShip(ExchangeMemberShipModel userMailboxMembership)
        {
            string backToPageUrl = BRARENEX.Common.CrytographyHelper.Decrypt(Request["backToPageUrl"]);
            var mbxMemberShipServiceClient = new ExchangeResourceMailboxServiceClient();
            BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient mbxClient = new BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient();

            // The stored memberships are loaded before any save so the posted list can be compared
            // with them. Reference ids are compared as strings.
            var existingRecipients = mbxMemberShipServiceClient.GetMemberships(userMailboxMembership.MailboxId, null).ReferencedItems.Select(res => res.ReferenceId.ToString()).ToArray();
            // The update runs if the model is valid, or if the posted reference ids equal the
            // stored ones in the same order, so an unchanged list is saved even when other fields
            // failed validation. Stored [12, 40] and posted [12, 40] pass; posted [40, 12] does
            // not, since SequenceEqual compares by position. With an invalid model and a null
            // ReferencedItems, Select throws ArgumentNullException.
            if (ModelState.IsValid || existingRecipients.SequenceEqual(userMailboxMembership.ReferencedItems.Select(res => res.ReferenceId.ToString())))
            {

                var mailbox = mbxMemberShipServiceClient.GetExchangeResourceMailboxDashboardCounter(userMailboxMembership.MailboxId);
                var status = mbxMemberShipServiceClient.UpdateMembership(userMailboxMembership);
                _messageAlerter.AlertServiceOutput(status);
                if (status.Status == ServiceResultStatus.Success)
                {
                    // Success redirects to the decrypted backToPageUrl, or to the site root "~/"
                    // when that value is empty or whitespace.
                    return Redirect(string.IsNullOrWhiteSpace(backToPageUrl) ? "~/" : backToPageUrl);

                }
            }
            else
                _messageAlerter.Alert(ModelState.SelectMany(m => m.Value.Errors.Select(x => x.ErrorMessage)).ToArray());
            // Failure path: ViewBag is refilled, and the model is replaced by the memberships
            // loaded fresh from the service, so the posted changes are not shown again.
            var mbx = mbxClient.GetExchangeResourceMailboxDashboardCounter(userMailboxMembership.MailboxId);
            ViewBag.MailboxId = userMailboxMembership.MailboxId;
            ViewBag.MailboxName = mbx.MailboxName;
            ViewBag.OrganizationId = mbx.ExchangeOrganizationId;
            userMailboxMembership = mbxMemberShipServiceClient.GetMemberships(userMailboxMembership.MailboxId, null);
            return View("Widgets/ResourceMemberShipSettingsWidget", userMailboxMembership);

        }
        #endregion

        #region SaveResourceMailboxSendOnBehalf

        /// <summary>
        /// Each recipient-list page from here through the booking policies uses the same GET shape.
        /// A local client loads the counters for ViewBag.MailboxId and ViewBag.OrganizationId, and
        /// then a list-specific getter supplies a UserMailboxRecipientsModel for the widget view.
        /// </summary>
        [HttpGet]
        public ActionResult ResourceMailboxSendOnBehalf(int mailboxId)
        {
            BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient mbxClient = new BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient();
            var mailbox = mbxClient.GetExchangeResourceMailboxDashboardCounter(mailboxId);
            ViewBag.MailboxId = mailboxId;
            ViewBag.OrganizationId = mailbox.ExchangeOrganizationId;
            UserMailboxRecipientsModel userMailboxRecipients = mbxClient.GetResourceMailboxSendOnBehalfRecipients(mailboxId);
            return View("Widgets/ResourceMailboxSendOnBehalfSettingsWidget", userMailboxRecipients);
        }

        /// <summary>
        /// Updating Recipient Settings
        /// </summary>

        [HttpPost]
        public ActionResult SaveResourceMailboxSendOnBehalf(UserMailboxRecipientsModel userMailboxRecipients)
        {
            BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient mbxClient = new BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient();
            // The stored send-on-behalf recipients are read before the update. Their reference
            // ids, as strings, are what the posted SendonBehalfOnlyRecipients are compared with.
            var existingRecipients = mbxClient.GetResourceMailboxSendOnBehalfRecipients(userMailboxRecipients.MailboxId).SendonBehalfOnlyRecipients.Select(res => res.ReferenceId.ToString()).ToArray();
            string backToPageUrl = BRARENEX.Common.CrytographyHelper.Decrypt(Request["backToPageUrl"]);


            // Same save rule as the membership save: a valid model, or an unchanged list in the
            // same order. Only a Success status is alerted and redirects; a non-success status
            // falls through to the redisplay without an alert from this action.
            if (ModelState.IsValid || existingRecipients.SequenceEqual(userMailboxRecipients.SendonBehalfOnlyRecipients.Select(res => res.ReferenceId.ToString())))
            {
                var status = mbxClient.UpdateResourceMailboxSendOnBehalf(userMailboxRecipients);
                if (status.Status == ServiceResultStatus.Success)
                {
                    _messageAlerter.AlertServiceOutput(status);
                    return Redirect(string.IsNullOrWhiteSpace(backToPageUrl) ? "~/" : backToPageUrl);
                }
            }
            else
                _messageAlerter.Alert(ModelState.SelectMany(m => m.Value.Errors.Select(x => x.ErrorMessage)).ToArray());
            // Unlike the membership save, the posted model is shown again, so the user's edits
            // stay in the form while ViewBag is refilled from the counters.
            var mailbox = mbxClient.GetExchangeResourceMailboxDashboardCounter(userMailboxRecipients.MailboxId);
            
            ViewBag.MailboxId = userMailboxRecipients.MailboxId;
            ViewBag.OrganizationId = mailbox.ExchangeOrganizationId;
            return View("Widgets/ResourceMailboxSendOnBehalfSettingsWidget", userMailboxRecipients);

        }
        #endregion
        #region SaveResourceMailboxFullAccessPermissions

        /// <summary>
        /// Loads the full-access permission list into the full-access widget view, with ViewBag
        /// filled from the counters first.
        /// </summary>
        [HttpGet]
        public ActionResult ResourceMailboxFullAccessPermissions(int mailboxId)
        {
            BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient mbxClient = new BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient();
            var mailbox = mbxClient.GetExchangeResourceMailboxDashboardCounter(mailboxId);
            ViewBag.MailboxId = mailboxId;
            ViewBag.OrganizationId = mailbox.ExchangeOrganizationId;
            UserMailboxRecipientsModel userMailboxRecipients = mbxClient.GetResourceMailboxFullAccessPermission(mailboxId);
            return View("Widgets/ResourceMailboxFAPSettingsWidget", userMailboxRecipients);
        }

        /// <summary>
        /// Updating Recipient Settings
        /// </summary>

        [HttpPost]
        public ActionResult SaveResourceMailboxFullAccessPermissions(UserMailboxRecipientsModel userMailboxRecipients)
        {
            BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient mbxClient = new BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient();
            // The stored FullAccessPermittedRecipients are read before saving. An unchanged list
            // bypasses model validation, while a changed one needs a valid model to reach
            // UpdateResourceMailboxFullAccessPermission.
            var existingRecipients = mbxClient.GetResourceMailboxFullAccessPermission(userMailboxRecipients.MailboxId).FullAccessPermittedRecipients.Select(res => res.ReferenceId.ToString()).ToArray();
            string backToPageUrl = BRARENEX.Common.CrytographyHelper.Decrypt(Request["backToPageUrl"]);
            if (ModelState.IsValid || existingRecipients.SequenceEqual(userMailboxRecipients.FullAccessPermittedRecipients.Select(res => res.ReferenceId.ToString())))
            {
                var status = mbxClient.UpdateResourceMailboxFullAccessPermission(userMailboxRecipients);
                if (status.Status == ServiceResultStatus.Success)
                {
                    _messageAlerter.AlertServiceOutput(status);
                    return Redirect(string.IsNullOrWhiteSpace(backToPageUrl) ? "~/" : backToPageUrl);
                }
            }
            else
                _messageAlerter.Alert(ModelState.SelectMany(m => m.Value.Errors.Select(x => x.ErrorMessage)).ToArray());

            // Failure path refetches only the counters for ViewBag. The posted permission list
            // goes back to the view unchanged.
            var mailbox = mbxClient.GetExchangeResourceMailboxDashboardCounter(userMailboxRecipients.MailboxId);

            ViewBag.MailboxId = userMailboxRecipients.MailboxId;
            ViewBag.OrganizationId = mailbox.ExchangeOrganizationId;
            return View("Widgets/ResourceMailboxFAPSettingsWidget", userMailboxRecipients);

        }

        #endregion

        #region MailboxSendAsPermission

        /// <summary>
        /// Loads the send-as permission list into its widget view, using the same
        /// counters-then-list order as the other recipient pages.
        /// </summary>
        [HttpGet]
        public ActionResult ResourceMailboxSendAsPermission(int mailboxId)
        {
            BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient mbxClient = new BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient();
            var mailbox = mbxClient.GetExchangeResourceMailboxDashboardCounter(mailboxId);
            ViewBag.MailboxId = mailboxId;
            ViewBag.OrganizationId = mailbox.ExchangeOrganizationId;
            UserMailboxRecipientsModel userMailboxRecipients = mbxClient.GetResourceMailboxSendAsPermission(mailboxId);
            return View("Widgets/ResourceMailboxSendAsSettingsWidget", userMailboxRecipients);
        }

        /// <summary>
        /// Updating Recipient Settings
        /// </summary>

        [HttpPost]
        public ActionResult SaveResourceMailboxSendAsPermission(UserMailboxRecipientsModel userMailboxRecipients)
        {
            BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient mbxClient = new BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient();
            var existingRecipients = mbxClient.GetResourceMailboxSendAsPermission(userMailboxRecipients.MailboxId).SendAsPermittedRecipients.Select(res => res.ReferenceId.ToString()).ToArray();
            string backToPageUrl = BRARENEX.Common.CrytographyHelper.Decrypt(Request["backToPageUrl"]);
            // Compares SendAsPermittedRecipients with the stored list by position. A passing model
            // is saved through UpdateResourceMailboxSendAsPermissions, and only Success redirects
            // to the return URL.
            if (ModelState.IsValid || existingRecipients.SequenceEqual(userMailboxRecipients.SendAsPermittedRecipients.Select(res => res.ReferenceId.ToString())))
            {
                var status = mbxClient.UpdateResourceMailboxSendAsPermissions(userMailboxRecipients);
                if (status.Status == ServiceResultStatus.Success)
                {
                    _messageAlerter.AlertServiceOutput(status);
                    return Redirect(string.IsNullOrWhiteSpace(backToPageUrl) ? "~/" : backToPageUrl);
                }
            }
            else
                _messageAlerter.Alert(ModelState.SelectMany(m => m.Value.Errors.Select(x => x.ErrorMessage)).ToArray());
            var mailbox = mbxClient.GetExchangeResourceMailboxDashboardCounter(userMailboxRecipients.MailboxId);

            ViewBag.MailboxId = userMailboxRecipients.MailboxId;
            ViewBag.OrganizationId =mailbox.ExchangeOrganizationId;
            return View("Widgets/ResourceMailboxSendAsSettingsWidget", userMailboxRecipients);

        }

        #endregion

        #region MailboxAcceptedSenderS
        /// <summary>
        /// Sending Mailbox AcceptedSenders
        /// </summary>
        [HttpGet]
        public ActionResult ResourceMailboxAcceptedSenders(int mailboxId)
        {
            // Loads the accepted-senders list for the mailbox into the accepted-senders widget
            // view.
            BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient mbxClient = new BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient();
            var mailbox = mbxClient.GetExchangeResourceMailboxDashboardCounter(mailboxId);
            ViewBag.MailboxId = mailboxId;
            ViewBag.OrganizationId = mailbox.ExchangeOrganizationId;
            UserMailboxRecipientsModel userMailboxAcceptedSender = mbxClient.GetResourceMailboxAcceptedSenders(mailboxId);
            return View("Widgets/ResourceMailboxAcceptedSendersSettingsWidget", userMailboxAcceptedSender);
        }
        [HttpPost]
        public ActionResult SaveResourceMailboxAcceptedSenders(UserMailboxRecipientsModel userMailboxAcceptedSender)
        {
            BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient mbxClient = new BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient();
            var existingRecipients = mbxClient.GetResourceMailboxAcceptedSenders(userMailboxAcceptedSender.MailboxId).SenderAcceptedRecipients.Select(res => res.ReferenceId.ToString()).ToArray();
            string backToPageUrl = BRARENEX.Common.CrytographyHelper.Decrypt(Request["backToPageUrl"]);

            // The accepted senders are compared through SenderAcceptedRecipients. A valid or
            // unchanged list is sent to UpdateResourceMailboxAcceptedSenders, and a Success status
            // redirects to the return URL or "~/".
            if (ModelState.IsValid || existingRecipients.SequenceEqual(userMailboxAcceptedSender.SenderAcceptedRecipients.Select(res => res.ReferenceId.ToString())))
            {
                var status = mbxClient.UpdateResourceMailboxAcceptedSenders(userMailboxAcceptedSender);
                if (status.Status == ServiceResultStatus.Success)
                {
                    _messageAlerter.AlertServiceOutput(status);
                    return Redirect(string.IsNullOrWhiteSpace(backToPageUrl) ? "~/" : backToPageUrl);
                }
            }
            else
                _messageAlerter.Alert(ModelState.SelectMany(m => m.Value.Errors.Select(x => x.ErrorMessage)).ToArray());
            var mailbox = mbxClient.GetExchangeResourceMailboxDashboardCounter(userMailboxAcceptedSender.MailboxId);

            ViewBag.MailboxId = userMailboxAcceptedSender.MailboxId;
            ViewBag.OrganizationId = mailbox.ExchangeOrganizationId;
            return View("Widgets/ResourceMailboxAcceptedSendersSettingsWidget", userMailboxAcceptedSender);


        }

        #endregion

        #region MailboxRejectedSenders

        /// <summary>
        /// Sending Mailbox RejectedSenders
        /// </summary>
        public ActionResult ResourceMailboxRejectedSenders(int mailboxId)
        {
            // Loads the rejected-senders list into its widget view. The model variable and
            // parameter names here are the ones used for accepted senders, but the getter and the
            // list are the rejected ones.
            BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient mbxClient = new BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient();
            var mailbox = mbxClient.GetExchangeResourceMailboxDashboardCounter(mailboxId);
            ViewBag.MailboxId = mailboxId;
            ViewBag.OrganizationId = mailbox.ExchangeOrganizationId;
            UserMailboxRecipientsModel userMailboxAcceptedSender = mbxClient.GetResourceMailboxRejectedSenders(mailboxId);
            return View("Widgets/ResourceMailboxRejectedSendersSettingsWidget", userMailboxAcceptedSender);
        }
        [HttpPost]
        public ActionResult SaveResourceMailboxRejectedSenders(UserMailboxRecipientsModel userMailboxAcceptedSender)
        {
            BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient mbxClient = new BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient();
            // The comparison uses SenderRejectedRecipients, and the save below goes through
            // UpdateResourceMailboxBlockedSenders with the same valid-or-unchanged rule.
            var existingRecipients = mbxClient.GetResourceMailboxRejectedSenders(userMailboxAcceptedSender.MailboxId).SenderRejectedRecipients.Select(res => res.ReferenceId.ToString()).ToArray();
            string backToPageUrl = BRARENEX.Common.CrytographyHelper.Decrypt(Request["backToPageUrl"]);
            if (ModelState.IsValid || existingRecipients.SequenceEqual(userMailboxAcceptedSender.SenderRejectedRecipients.Select(res => res.ReferenceId.ToString())))
            {
                var status = mbxClient.UpdateResourceMailboxBlockedSenders(userMailboxAcceptedSender);
                if (status.Status == ServiceResultStatus.Success)
                {
                    _messageAlerter.AlertServiceOutput(status);
                    return Redirect(string.IsNullOrWhiteSpace(backToPageUrl) ? "~/" : backToPageUrl);
                }
            }
            else
                _messageAlerter.Alert(ModelState.SelectMany(m => m.Value.Errors.Select(x => x.ErrorMessage)).ToArray());
            var mailbox = mbxClient.GetExchangeResourceMailboxDashboardCounter(userMailboxAcceptedSender.MailboxId);

            ViewBag.MailboxId = userMailboxAcceptedSender.MailboxId;
            ViewBag.OrganizationId = mailbox.ExchangeOrganizationId;
            return View("Widgets/ResourceMailboxRejectedSendersSettingsWidget", userMailboxAcceptedSender);


        }

        #endregion

        #region ResourceMailboxEmailForwarding
        [HttpGet]
        public ActionResult ResourceMailboxEmailForwarding(int mailboxId)
        {
            // Loads the forwarding recipients into the email-forwarding widget view after the
            // counters fill ViewBag.
            BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient mbxClient = new BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient();

            var mailbox = mbxClient.GetExchangeResourceMailboxDashboardCounter(mailboxId);
            ViewBag.MailboxId = mailboxId;
            ViewBag.OrganizationId = mailbox.ExchangeOrganizationId;

            UserMailboxRecipientsModel usermailboxEmailForwardModel = mbxClient.GetResourceMailboxEmailForwarding(mailboxId);
            return View("Widgets/ResourceMailboxEmailForwardingSettingsWidget", usermailboxEmailForwardModel);
        }
        [HttpPost]
        public ActionResult SaveResourceMailboxEmailForwarding(UserMailboxRecipientsModel usermailboxEmailForwardModel)
        {
            BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient mbxClient = new BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient();
            var existingRecipients = mbxClient.GetResourceMailboxEmailForwarding(usermailboxEmailForwardModel.MailboxId).EmailForwardingRecipients.Select(res => res.ReferenceId.ToString()).ToArray();
            string backToPageUrl = BRARENEX.Common.CrytographyHelper.Decrypt(Request["backToPageUrl"]);
            // Forwarding uses EmailForwardingRecipients for the order-sensitive comparison. A
            // passing model is saved through UpdateResourceMailboxEmailForwarding, and failures
            // redisplay the posted model.
            if (ModelState.IsValid || existingRecipients.SequenceEqual(usermailboxEmailForwardModel.EmailForwardingRecipients.Select(res => res.ReferenceId.ToString())))
            {
                var status = mbxClient.UpdateResourceMailboxEmailForwarding(usermailboxEmailForwardModel);
                if (status.Status == ServiceResultStatus.Success)
                {
                    _messageAlerter.AlertServiceOutput(status);
                    return Redirect(string.IsNullOrWhiteSpace(backToPageUrl) ? "~/" : backToPageUrl);
                }
            }
            else
                _messageAlerter.Alert(ModelState.SelectMany(m => m.Value.Errors.Select(x => x.ErrorMessage)).ToArray());

            var mailbox = mbxClient.GetExchangeResourceMailboxDashboardCounter(usermailboxEmailForwardModel.MailboxId);

            ViewBag.MailboxId = usermailboxEmailForwardModel.MailboxId;
            ViewBag.OrganizationId = mailbox.ExchangeOrganizationId;
            return View("Widgets/ResourceMailboxEmailForwardingSettingsWidget", usermailboxEmailForwardModel);


        }
        #endregion

        /// <summary>
        /// Builds the full settings page for one mailbox. An information alert with the default
        /// resource-mailbox message is queued first, then each widget helper is called for the
        /// mailbox, and finally the view named after this action renders with the counters as
        /// model.
        /// </summary>
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult EditResourceMailboxSettings(int mailboxId)
        {
            _messageAlerter.Alert(MessageConstants.ADD_EXCHANGE_RESOURCE_MAILBOX_DEFAULT_MESSAGE, PermissionActions.Information);

            var mbx = _mbxClient.GetExchangeResourceMailboxDashboardCounter(mailboxId);
            ViewBag.MailboxId = mailboxId;
            ViewBag.OrganizationId = mbx.ExchangeOrganizationId;
            // The first eight widget calls take mbx.MailboxId from the counters, and the last
            // three take the mailboxId argument.
            Widgets.ArchiveMbxSettingsWidget(mbx.MailboxId);
            Widgets.MemberShipSettingsWidget(mbx.MailboxId);
            Widgets.ResourceMbxGeneralPropertiesSettingsWidget(mbx.MailboxId);
            Widgets.ResourceMbxAdvancePropertiesSettingsWidget(mbx.MailboxId);
            Widgets.ResourceMailboxEmailAddresses(mbx.MailboxId);
            //Record Recipients
            Widgets.ResourceMailboxSendOnBehalfRecipients(mbx.MailboxId);
            Widgets.ResourceMailboxFullAccessPermissions(mbx.MailboxId);
            Widgets.ResourceMailboxSendAsPermissions(mbx.MailboxId);
            Widgets.ResourceMailboxAcceptedSenders(mailboxId);
            Widgets.ResourceMailboxRejectedSenders(mailboxId);
            Widgets.ResourceMailboxEmailForwarding(mailboxId);

            return View(mbx);
        }


        #endregion Widgets

        #region Helper methods

        /// <summary>
        /// Returns organizations under parent organization id 1, without partners, as
        /// AyncComboboxDataOptionModel items. Key is the organization id as a string, Text is the
        /// organization name and DataToken is its primary domain name.
        /// </summary>
        public JsonResult ListOrganizations()
        {
            ListOrganizationRequestModel organization = new ListOrganizationRequestModel();
            organization.ParentOrganizationId = 1;
            organization.IsPartnersRequire = false;
            // Adds a forced filter with the "lt" operator on StatusId, keeping only organizations
            // whose status value is less than (int)EntityStatus.New.
            organization.Filters.Add(new Filter() { Field = "StatusId", Value = new int[] { (int)EntityStatus.New }, HasDefaultValue = true, OperatorValue = "lt", IsForceFilter = true });
            var orgList = new OrganizationClient().ListOrganizations(organization);
            var selectData = orgList.Organizations.Select(org => new AyncComboboxDataOptionModel
            {
                Key = org.OrganizationId.ToString(),
                Text = org.Name,
                DataToken = org.PrimaryDomainName
            });
            // AllowGet lets the options be fetched with a GET request; without it, MVC's
            // JsonResult refuses JSON responses to GET.
            return this.Json(selectData, JsonRequestBehavior.AllowGet);
        }
        #endregion Helper methods

        #region Resource Rooms

        /// <summary>
        /// Lists resource mailbox types as options, with the type text as both label and tooltip.
        /// It passes true to GetExchangeResourceMailboxTypes, while GetResourceMailboxTypes at the
        /// end passes false; the two endpoints differ only in that argument.
        /// </summary>
        public JsonResult GetRecipientType()
        {
            var mailboxTypes = _mbxClient.GetExchangeResourceMailboxTypes(true);

            var selectData = mailboxTypes.Select(role => new AyncComboboxDataOptionModel
            {
                Key = role.Key.ToString(),
                Text = role.ResourceMailboxTypeText,
                ToolTip = role.ResourceMailboxTypeText,

            });

            return this.Json(selectData, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region ResourceBookingDelegates
        [HttpGet]
        public ActionResult ResourceBookingDelagates(int mailboxId)
        {
            // Loads the booking delegates for the mailbox into the booking-delegates widget view,
            // following the same counters-then-list order.
            BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient mbxClient = new BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient();

            var mailbox = mbxClient.GetExchangeResourceMailboxDashboardCounter(mailboxId);
            ViewBag.MailboxId = mailboxId;
            ViewBag.OrganizationId = mailbox.ExchangeOrganizationId;

            UserMailboxRecipientsModel bookingDelgates = mbxClient.GetResourceBookingDelagates(mailboxId);
            return View("Widgets/ResourceBookingDelagatesSettingsWidget", bookingDelgates);
        }
        [HttpPost]
        public ActionResult SaveResourceBookingDelagates(UserMailboxRecipientsModel userMailboxAcceptedSender)
        {
            BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient mbxClient = new BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient();
            // The stored BookingDelegates are read before saving. The posted list passes when the
            // model is valid or when its reference ids match the stored ones in the same order.
            var existingRecipients = mbxClient.GetResourceBookingDelagates(userMailboxAcceptedSender.MailboxId).BookingDelegates.Select(res => res.ReferenceId.ToString()).ToArray();
            string backToPageUrl = BRARENEX.Common.CrytographyHelper.Decrypt(Request["backToPageUrl"]);
            if (ModelState.IsValid || existingRecipients.SequenceEqual(userMailboxAcceptedSender.BookingDelegates.Select(res => res.ReferenceId.ToString())))
            {
                var status = mbxClient.UpdateResourceBookingDelagates(userMailboxAcceptedSender);
                if (status.Status == ServiceResultStatus.Success)
                {
                    _messageAlerter.AlertServiceOutput(status);
                    return Redirect(string.IsNullOrWhiteSpace(backToPageUrl) ? "~/" : backToPageUrl);
                }
            }
            else
                _messageAlerter.Alert(ModelState.SelectMany(m => m.Value.Errors.Select(x => x.ErrorMessage)).ToArray());
            var mailbox = mbxClient.GetExchangeResourceMailboxDashboardCounter(userMailboxAcceptedSender.MailboxId);

            ViewBag.MailboxId = userMailboxAcceptedSender.MailboxId;
            ViewBag.OrganizationId = mailbox.ExchangeOrganizationId;
            return View("Widgets/ResourceBookingDelagatesSettingsWidget", userMailboxAcceptedSender);
        }
        #endregion


        #region ResourceOutPolicy
        [HttpGet]
        public ActionResult ResourceOutPolicy(int mailboxId)
        {
            // Loads the out-of-policy recipients into the ResourceOutPolicy widget view.
            BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient mbxClient = new BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient();

            var mailbox = mbxClient.GetExchangeResourceMailboxDashboardCounter(mailboxId);
            ViewBag.MailboxId = mailboxId;
            ViewBag.OrganizationId = mailbox.ExchangeOrganizationId;

            UserMailboxRecipientsModel usermailboxResourceOutPolicy = mbxClient.GetResourceOutPolicy(mailboxId);
            return View("Widgets/ResourceOutPolicySettingsWidget", usermailboxResourceOutPolicy);
        }
        [HttpPost]
        public ActionResult SaveResourceOutPolicy(UserMailboxRecipientsModel userMailboxAcceptedSender)
        {
            BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient mbxClient = new BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient();
            var existingRecipients = mbxClient.GetResourceOutPolicy(userMailboxAcceptedSender.MailboxId).ResourceOutofPolicyRecipients.Select(res => res.ReferenceId.ToString()).ToArray();

            string backToPageUrl = BRARENEX.Common.CrytographyHelper.Decrypt(Request["backToPageUrl"]);
            // ResourceOutofPolicyRecipients is the list compared and saved through
            // UpdateResourceOutPolicy. Success redirects; anything else redisplays the posted
            // model.
            if (ModelState.IsValid || existingRecipients.SequenceEqual(userMailboxAcceptedSender.ResourceOutofPolicyRecipients.Select(res => res.ReferenceId.ToString())))
            {
                var status = mbxClient.UpdateResourceOutPolicy(userMailboxAcceptedSender);
                if (status.Status == ServiceResultStatus.Success)
                {
                    _messageAlerter.AlertServiceOutput(status);
                    return Redirect(string.IsNullOrWhiteSpace(backToPageUrl) ? "~/" : backToPageUrl);
                }
            }
            else
                _messageAlerter.Alert(ModelState.SelectMany(m => m.Value.Errors.Select(x => x.ErrorMessage)).ToArray());
            var mailbox = mbxClient.GetExchangeResourceMailboxDashboardCounter(userMailboxAcceptedSender.MailboxId);

            ViewBag.MailboxId = userMailboxAcceptedSender.MailboxId;
            ViewBag.OrganizationId = mailbox.ExchangeOrganizationId;
            return View("Widgets/ResourceOutPolicySettingsWidget", userMailboxAcceptedSender);
        }
        #endregion


        #region ResourceBookInPolicy
        [HttpGet]
        public ActionResult ResourceBookInPolicy(int mailboxId)
        {
            // Loads the book-in policy recipients into their widget view; the local variable keeps
            // the out-policy name, but the getter is GetResourceBookInPolicy.
            BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient mbxClient = new BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient();

            var mailbox = mbxClient.GetExchangeResourceMailboxDashboardCounter(mailboxId);
            ViewBag.MailboxId = mailboxId;
            ViewBag.OrganizationId = mailbox.ExchangeOrganizationId;

            UserMailboxRecipientsModel usermailboxResourceOutPolicy = mbxClient.GetResourceBookInPolicy(mailboxId);
            return View("Widgets/ResourceBookInPolicySettingsWidget", usermailboxResourceOutPolicy);
        }
        [HttpPost]
        public ActionResult SaveResourceBookInPolicy(UserMailboxRecipientsModel userMailboxAcceptedSender)
        {
            BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient mbxClient = new BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient();
            var existingRecipients = mbxClient.GetResourceBookInPolicy(userMailboxAcceptedSender.MailboxId).ResourceBookinPolicyRecipients.Select(res => res.ReferenceId.ToString()).ToArray();

            string backToPageUrl = BRARENEX.Common.CrytographyHelper.Decrypt(Request["backToPageUrl"]);
            // ResourceBookinPolicyRecipients is compared with the stored list, and a passing model
            // is saved through UpdateResourceBookInPolicy.
            if (ModelState.IsValid || existingRecipients.SequenceEqual(userMailboxAcceptedSender.ResourceBookinPolicyRecipients.Select(res => res.ReferenceId.ToString())))
            {
                var status = mbxClient.UpdateResourceBookInPolicy(userMailboxAcceptedSender);
                if (status.Status == ServiceResultStatus.Success)
                {
                    _messageAlerter.AlertServiceOutput(status);
                    return Redirect(string.IsNullOrWhiteSpace(backToPageUrl) ? "~/" : backToPageUrl);
                }
            }
            else
                _messageAlerter.Alert(ModelState.SelectMany(m => m.Value.Errors.Select(x => x.ErrorMessage)).ToArray());
            var mailbox = mbxClient.GetExchangeResourceMailboxDashboardCounter(userMailboxAcceptedSender.MailboxId);

            ViewBag.MailboxId = userMailboxAcceptedSender.MailboxId;
            ViewBag.OrganizationId = mailbox.ExchangeOrganizationId;
            return View("Widgets/ResourceBookInPolicySettingsWidget", userMailboxAcceptedSender);
        }
        #endregion

        #region ResourceInPolicy
        [HttpGet]
        public ActionResult ResourceInPolicy(int mailboxId)
        {
            // Loads the in-policy recipients into the ResourceInPolicy widget view after ViewBag
            // is filled from the counters.
            BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient mbxClient = new BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient();

            var mailbox = mbxClient.GetExchangeResourceMailboxDashboardCounter(mailboxId);
            ViewBag.MailboxId = mailboxId;
            ViewBag.OrganizationId = mailbox.ExchangeOrganizationId;

            UserMailboxRecipientsModel usermailboxResourceOutPolicy = mbxClient.GetResourceInPolicy(mailboxId);
            return View("Widgets/ResourceInPolicySettingsWidget", usermailboxResourceOutPolicy);
        }
        [HttpPost]
        public ActionResult SaveResourceInPolicy(UserMailboxRecipientsModel userMailboxAcceptedSender)
        {
            BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient mbxClient = new BRARENEX.Web.Common.ServiceClients.ExchangeResourceMailboxServiceClient();
            var existingRecipients = mbxClient.GetResourceInPolicy(userMailboxAcceptedSender.MailboxId).ResourceInPolicyRecipients.Select(res => res.ReferenceId.ToString()).ToArray();

            string backToPageUrl = BRARENEX.Common.CrytographyHelper.Decrypt(Request["backToPageUrl"]);
            // ResourceInPolicyRecipients is compared by position with the stored list. A passing
            // model goes to UpdateResourceInPolicy, and only Success redirects to the return URL
            // or "~/".
            if (ModelState.IsValid || existingRecipients.SequenceEqual(userMailboxAcceptedSender.ResourceInPolicyRecipients.Select(res => res.ReferenceId.ToString())))
            {
                var status = mbxClient.UpdateResourceInPolicy(userMailboxAcceptedSender);
                if (status.Status == ServiceResultStatus.Success)
                {
                    _messageAlerter.AlertServiceOutput(status);
                    return Redirect(string.IsNullOrWhiteSpace(backToPageUrl) ? "~/" : backToPageUrl);
                }
            }
            else
                _messageAlerter.Alert(ModelState.SelectMany(m => m.Value.Errors.Select(x => x.ErrorMessage)).ToArray());
            var mailbox = mbxClient.GetExchangeResourceMailboxDashboardCounter(userMailboxAcceptedSender.MailboxId);

            ViewBag.MailboxId = userMailboxAcceptedSender.MailboxId;
            ViewBag.OrganizationId = mailbox.ExchangeOrganizationId;
            return View("Widgets/ResourceInPolicySettingsWidget", userMailboxAcceptedSender);
        }
        #endregion

        #region ResourceMailbox

        /// <summary>
        /// Same mapping as GetRecipientType, but with false passed to the client. Key is converted
        /// with ToString, so callers always receive string keys.
        /// </summary>
        public JsonResult GetResourceMailboxTypes()
        {
            var Types = _mbxClient.GetExchangeResourceMailboxTypes(false);
            var selectData = Types.Select(role => new AyncComboboxDataOptionModel
            {
                Key = role.Key.ToString(),
                Text = role.ResourceMailboxTypeText,
                ToolTip = role.ResourceMailboxTypeText,
            });

            return Json(selectData, JsonRequestBehavior.AllowGet);
        }
        #endregion
    }
}
