/*
 * Serves the MVC pages and AJAX endpoints for listing, creating, editing and deleting Skype
 * response groups within an organization, plus the combo-box options and voice-enabled user lists
 * those forms need. Every action goes through the single service client built in the constructor,
 * so the controller does no data work of its own beyond mapping view models to service models. The
 * add/edit form is first rendered by the GET AddResponseGroup, then posted back to the POST
 * overload, which answers with a JSON envelope that tells client script whether to reload the grid
 * or show an error.
 */
using BRARENEX.Common.Helpers;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Constants;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Infrastructure.Constants;
using BRARENEX.Web.Infrastructure.Extensions;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Models.Setting;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.Skype;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.UI.WebControls;


namespace BRARENEX.Web.Controllers
{
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class SkypeResponseGroupController : BaseController
    {
        #region Fields

        /// <summary>
        /// Created once per controller instance and shared by every action below.
        /// </summary>
        private readonly SkypeResponseGroupServiceClient _skypeResponseGroupServiceClient;

        #endregion

        #region Constructors

        public SkypeResponseGroupController()
        {
            _skypeResponseGroupServiceClient = new SkypeResponseGroupServiceClient();
        }

        #endregion

        #region Actions

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int organizationId, string organizationName)
        {
            SkypeGroupSearchModel searchModel= new SkypeGroupSearchModel { OrganizationId = organizationId };
            return View(searchModel);
        }

        public PartialViewResult ListSkypeResponseGroups(SkypeGroupSearchModel searchModel)
        {
            SkypeGroupListModel listModel = _skypeResponseGroupServiceClient.GetAllResponseGroup(searchModel);
            return PartialView(PartialViewNames.SkypeResponseGroupTable, listModel);
        }

        [LayoutInjecter(Layouts.Detail)]
        [ValidateRights("SkypeGroup-AddSkypeResponseGroup", PermissionActions.Alert)]
        public ViewResult AddResponseGroup(int organizationId = 0, int groupId = 0)
        {
            var models = new SkypeGroupModel
            {
                OrganizationId = organizationId
            };

            // A groupId of 0 or less means a new group, so the form starts empty with only the
            // organization set; if the service returns null for a positive id, the same blank
            // model is shown.
            if (groupId > 0)
            {
                var serviceModel = _skypeResponseGroupServiceClient.GetResponseGroupDetail(groupId);
                
                if (serviceModel != null)
                {
                    // The mapped detail replaces the blank model wholesale, so OrganizationId then
                    // comes from the service data rather than the query string.
                    models = serviceModel.ToViewModel<SkypeGroupDetailServiceModel, SkypeGroupModel>();
                }
            }

            return View(models);
        }

        [HttpPost]
        public ActionResult AddResponseGroup(SkypeGroupModel model)
        {
            if (ModelState.IsValid == false)
            {
                // Returns before any service call, so nothing is added or updated when validation
                // fails.
                return RefreshPage("xrm-entity-detail");
            }

            var serviceModel = model.ToServiceModel<SkypeGroupModel, SkypeGroupDetailServiceModel>();
            // A ResponseGroupId of 0 marks a new group; only then are the organization's Skype
            // servers fetched and attached, while updates send null here.
            serviceModel.SkypeServersList = model.ResponseGroupId == 0 ? _skypeResponseGroupServiceClient.GetOrganizationSkypeServers(model.OrganizationId) : null;

            var result = model.ResponseGroupId == 0 ? _skypeResponseGroupServiceClient.AddResponseGroup(serviceModel) :
                                                                _skypeResponseGroupServiceClient.UpdateResponseGroup(serviceModel);

            // Comparing with true means only an explicit true counts as success.
            var success = result.IsSuccess == true;

            // Fills the template with the HTML-encoded group name and "add" or "updated"; on
            // failure the encoded ErrorDesc, or ErrorCode when ErrorDesc is null, is appended
            // after a space.
            var message = string.Format(success ? ValidationMessages.SkypeGroupAddSuccess : ValidationMessages.ActionFailed,
                                        HttpUtility.HtmlEncode(model.ResponseGroupName),
                                        model.ResponseGroupId == 0 ? "add" : "updated")
                          + (success ? "" : " " + HttpUtility.HtmlEncode(result.ErrorDesc ?? result.ErrorCode));

            var action = success ? JsExecutionActions.WebGridReload : JsExecutionActions.ThrowException;

            // Success on a new group picks the add-page callback, success on an existing one the
            // update-page callback, and any failure the edit-page callback.
            var callBackFunction = success ? model.ResponseGroupId == 0 ? JsCallBackFunctions.GoToManageAddResponseGroupPage : JsCallBackFunctions.GoToManageUpdateResponseGroupPage :
                                                JsCallBackFunctions.GoToManageForEditResponseGroupPage;

            return Json(new
            {
                success = success,
                status = true,
                action = action,
                message = new HtmlString(message).ToHtmlString(),
                isValid = true,
                updateTargetId = "xrm-skype-response-group-container",
                callBackJsFunction = callBackFunction,
            }, JsonRequestBehavior.AllowGet);

        }

        public ActionResult DeleteResponseGroup(int groupId)
        {
            // Loaded before deleting so the group's name is still available for the success
            // message.
            var recipientInfo = _skypeResponseGroupServiceClient.GetResponseGroupDetail(groupId);
            var result = _skypeResponseGroupServiceClient.DeleteResponseGroup(groupId);
            var isValid = result.IsSuccess == true;
            var message = (isValid == true) ? "Response Group '" + HttpUtility.HtmlEncode(recipientInfo.ResponseGroupName) + "' deleted successfully." : result.ErrorDesc ?? result.ErrorCode;
            return Content(message);
        }

        public JsonResult GetRoutingMethod()
        {
            // Each enum member becomes an option whose Value is its GetHashCode result as a string
            // and whose DisplayName is its member name.
            var models = EnumHelper<RoutingMethodType>.GetValues().Select(role => new AyncComboboxDataOptionModel { Value = role.GetHashCode().ToString(), DisplayName = role.ToString() });

            return Json(models, JsonRequestBehavior.AllowGet);
        }

        public JsonResult GetParticipationPolicy()
        {
            // Built the same way as the routing-method options, from the ParticipationPolicyType
            // members.
            var models = EnumHelper<ParticipationPolicyType>.GetValues().Select(role => new AyncComboboxDataOptionModel { Value = role.GetHashCode().ToString(), DisplayName = role.ToString() });

            return Json(models, JsonRequestBehavior.AllowGet);
        }

        [LayoutInjecter(Layouts.Browse)]
        public ActionResult GetVoiceEnabledUsers(int id, string formId)
        {
            var searchModel = new UserMailboxRecipientsModel
            {
                Id = id
            };

            return View(searchModel);
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult ListVoiceEnabledUsers(UserMailboxRecipientsModel recipientsModel)
        {
            var serviceModel = recipientsModel.ToServiceModel<UserMailboxRecipientsModel, UserMailboxRecipientsServiceModel>();
            // Lowers the page number by one before calling the service, so page 1 from the view is
            // sent as 0.
            serviceModel.Page = serviceModel.Page - 1;
            // The view model's Id carries the organization, which the service model expects as
            // OrganizationId.
            serviceModel.OrganizationId = recipientsModel.Id;

            var dataList = _skypeResponseGroupServiceClient.GetVoiceEnabledUsers(serviceModel);

            var mappedModel = AutoMapperHelper.MapSearchResult<UserMailboxRecipientsServiceModel, UserMailboxRecipientsModel>(dataList.PageResult, recipientsModel);

            var listModel = mappedModel.PageResult;

            return View(recipientsModel);
        }

        #endregion
    }
}
