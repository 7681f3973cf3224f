/*
 * Shows and changes Active Directory groups for an organization by handing each lookup and update
 * to one service client, always passing the current user's id. Page actions render full views
 * inside a layout chosen by LayoutInjecter. List actions return partial views for the grid. POST
 * actions answer with JSON holding a result flag, plus either field errors or an alert set through
 * SetAlertMessage. Grid paging and sort defaults come from LocalSearchDataGridSessionWrapper, and
 * the search model travels to the views through ViewBag.Search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using static BRARENEX.Web.Common.Extensions;
using BRARENEX.Web.Common.FilterModels;
#region ServiceClient Regions
using BRARENEX.Web.Common.ServiceClients;
#endregion
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.ActiveDirectory;
using BRARENEX.Web.Models.Exchange;
using BRARENEX.Web.Properties;
using BRARENEX.Web.Models.User;
using BRARENEX.Common.Logging;
using BRARENEX.Common.Helpers;

namespace BRARENEX.Web.Controllers
{
	/// <summary>
	/// Controller  containing Active Directory Group methods
	/// </summary>
	[SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
	public class ActiveDirectoryGroupsController : BaseController
	{
		#region Variables
		/// <summary>
		/// Built once in the constructor and shared by every action of this controller instance
		/// that loads or changes groups.
		/// </summary>
		readonly ActiveDirectoryGroupsServiceClient _activeDirectoryGroupsServiceClient;
		#endregion

		#region Constructors
		public ActiveDirectoryGroupsController()
		{
			_activeDirectoryGroupsServiceClient = new ActiveDirectoryGroupsServiceClient();
		}
		#endregion

		#region "Dashboard"
		[LayoutInjecter(Layouts.Detail)]
		public ActionResult Dashboard(int groupId, string subOuName = "")
		{
			return View(AppViews.Dashboard, _activeDirectoryGroupsServiceClient.GetActiveDirectoryGroupDashboardModel(CurrentUser.UserId, groupId));
		}
		#endregion

		#region "Group"
		[LayoutInjecter(Layouts.List)]
		public ActionResult Index(int organizationId, string organizationName, bool fromSubOus = false, string subOuName = "")
		{
			// Always asks for page 1. The sub-OU name is sent only when fromSubOus is true;
			// otherwise an empty string is sent, so subOuName=X with fromSubOus=false lists the
			// organization's groups without the sub-OU filter.
			ActiveDirectoryGroupsModel activeDirectoryGroupsModel = _activeDirectoryGroupsServiceClient.GetActiveDirectoryGroups(
				CurrentUser.UserId, organizationId, 1, !fromSubOus ? string.Empty : subOuName, LocalSearchDataGridSessionWrapper.DefaultPageSize, LocalSearchDataGridSessionWrapper.ADOrderBy, LocalSearchDataGridSessionWrapper.ADSortDirection);
			// Describes the grid's paging, sorting and display flags for the view; the grid later
			// posts it back to ListActiveDirectoryGroups for further pages.
			ActiveDirectoryObjectSearchModel searchModel = new ActiveDirectoryObjectSearchModel();
			searchModel.CurrentPage = LocalSearchDataGridSessionWrapper.DefaultPageNum;
			searchModel.SortBy = LocalSearchDataGridSessionWrapper.ADOrderBy;
			searchModel.SortOrder = LocalSearchDataGridSessionWrapper.ADSortDirection;
			searchModel.Type = SearchType.Dialog;
			searchModel.ContainerId = LocalSearchDataGridSessionWrapper.ADContainerId;
			searchModel.EmptyDataMessage = Properties.Resources.NoActiveDirectoryGroupsforOrganization;
			searchModel.OrganizationId = organizationId;
			searchModel.IsHiddenSearchBox = true;
			searchModel.IsHiddenBackButton = true;
			searchModel.PageSize = LocalSearchDataGridSessionWrapper.DefaultPageSize;
			searchModel.IsVirtualScroll = false;
			searchModel.FlagShowAlias = true;
			searchModel.OrganizationName = organizationName;

			// PageCount is set only when the records do not fit on one page. With a page size of
			// 10, 10 records leave it at its default and 11 records set it.
			if (activeDirectoryGroupsModel.TotalRecords > LocalSearchDataGridSessionWrapper.DefaultPageSize)
			{
				searchModel.PageCount = activeDirectoryGroupsModel.TotalRecords.CalculatePageCount(LocalSearchDataGridSessionWrapper.DefaultPageSize);
			}

			ViewBag.Search = searchModel;

			return View(AppViews.Index, activeDirectoryGroupsModel);
		}

		/// <summary>
		/// Serves paging and sorting requests from the grid. The bound search model goes back into
		/// ViewBag unchanged, so the next request keeps the same organization, sub-OU, page size
		/// and sort.
		/// </summary>
		public PartialViewResult ListActiveDirectoryGroups(ActiveDirectoryObjectSearchModel searchModel)
		{
			ViewBag.Search = searchModel;
			ActiveDirectoryGroupsModel activeDirectoryGroupsModel = _activeDirectoryGroupsServiceClient.GetActiveDirectoryGroups(
				CurrentUser.UserId, searchModel.OrganizationId, searchModel.CurrentPage, searchModel.SubOuName, searchModel.PageSize, searchModel.SortBy, searchModel.SortOrder);

			return PartialView(AppViews.List, activeDirectoryGroupsModel);
		}

		[LayoutInjecter(Layouts.Detail)]
		public ViewResult AddActiveDirectoryGroup(int organizationId, string subOuName = "")
		{
			// The new-group model carries only the organization id, so the sub-OU name reaches the
			// add view through ViewBag.
			ViewBag.SubOuName = subOuName;
			ActiveDirectoryGroupModel model = new ActiveDirectoryGroupModel
			{
				OrganizationId = organizationId
			};
			return View(AppViews.AddActiveDirectoryGroup, model);
		}

		/// <summary>
		/// Add active directory group
		/// </summary>
		[HttpPost]
		public ActionResult AddActiveDirectoryGroup(ActiveDirectoryGroupModel model)
		{
			// Three outcomes are possible: success returns result true, a failure from the service
			// returns result false, and invalid input returns result false with errors.
			if (ModelState.IsValid)
			{
				CommonResponseModel commonResponseModel = _activeDirectoryGroupsServiceClient.AddActiveDirectoryGroup(CurrentUser.UserId, model);
				if (commonResponseModel.Status)
				{
					return Json(new { result = true });
				}
				else
				{
					// Form-level errors from the service go back as errors so the client can show
					// them per field. Any other failure sets an alert instead and returns no
					// errors.
					if (commonResponseModel.IsFormValidationErrorResult)
					{
						return Json(new { result = false, errors = commonResponseModel.Errors });
					}
					else
					{
						SetAlertMessage(@Resources.Messages.Error, MessageType.Danger, commonResponseModel.Message);
						return Json(new { result = false,});
					}

				}
			}
			else
			{
				// Model-binding errors are converted with ToHCErrors into the same errors shape
				// the service errors use, so the client handles both the same way.
				return Json(new { result = false, errors = ModelState.ToHCErrors() });
			}
		}
		[LayoutInjecter(Layouts.Detail)]
		public ActionResult EditActiveDirectoryGroup(int groupId)
		{
			// Loads the same group as ActiveDirectoryGroupGeneralProfile. This action wraps it in
			// the detail layout, while that one returns only the profile partial.
			return View(AppViews.EditActiveDirectoryGroup, _activeDirectoryGroupsServiceClient.GetActiveDirectoryGroup(CurrentUser.UserId, groupId));
		}

		public ActionResult ActiveDirectoryGroupGeneralProfile(int groupId)
		{
			return PartialView(AppViews.ActiveDirectoryGroupGeneralProfile, _activeDirectoryGroupsServiceClient.GetActiveDirectoryGroup(CurrentUser.UserId, groupId));
		}
		[HttpPost]
		public ActionResult UpdateGeneralProfile(ActiveDirectoryGeneralProfileModel model)
		{
			// Same response pattern as AddActiveDirectoryGroup: model-binding errors, service form
			// errors, or an alert for other failures.
			if (ModelState.IsValid)
			{
				CommonResponseModel commonResponseModel = _activeDirectoryGroupsServiceClient.UpdateGeneralProfile(CurrentUser.UserId, model);
				if (commonResponseModel.Status)
				{
					return Json(new { result = true });
				}
				else
				{
					if (commonResponseModel.IsFormValidationErrorResult)
					{
						return Json(new { result = false, errors = commonResponseModel.Errors });
					}
					else
					{
						SetAlertMessage(@Resources.Messages.Error, MessageType.Danger, commonResponseModel.Message);
						return Json(new { result = false, });
					}
				}
			}
			else
			{
				return Json(new { result = false, errors = ModelState.ToHCErrors() });
			}
		}
		public ActionResult DeleteActiveDirectoryGroup(int id)
		{
			// Success or failure is shown to the user only through the alert set next.
			CommonResponseModel commonResponseModel = _activeDirectoryGroupsServiceClient.Delete(CurrentUser.UserId, id);
			if (commonResponseModel.Status)
			{
				SetAlertMessage(@Resources.Messages.Success, MessageType.Success, @Resources.Messages.DeleteSuccessMessage);
			}
			else
			{
				SetAlertMessage(@Resources.Messages.Error, MessageType.Danger, commonResponseModel.Message);
			}
			// Returns result true whatever the service answered, so the client cannot tell success
			// from failure from this value alone.
			return Json(new { result = true });
		}
		#endregion

		#region "Group Admin"

		[HttpPost]
		public ActionResult UpdateGroupAdmin(ActiveDirectoryGroupModel model)
		{
			// Validation here comes only from the service response, because ModelState is not
			// consulted before the call.
			CommonResponseModel commonResponseModel = _activeDirectoryGroupsServiceClient.UpdateGroupAdmin(CurrentUser.UserId, model);
			if (commonResponseModel.Status)
			{
				return Json(new { result = true });
			}
			else
			{
				if (commonResponseModel.IsFormValidationErrorResult)
				{
					return Json(new { result = false, errors = commonResponseModel.Errors });
				}
				else
				{
					SetAlertMessage(@Resources.Messages.Error, MessageType.Danger, commonResponseModel.Message);
					return Json(new { result = false, });
				}
			}
		}
		#endregion

		#region "Group Members"
		[HttpPost]
		public ActionResult UpdateGroupMembers(ActiveDirectoryGroupModel model)
		{
			// Same JSON pattern as UpdateGroupAdmin: result true on success, errors for form
			// validation failures, otherwise an alert and result false.
			CommonResponseModel commonResponseModel = _activeDirectoryGroupsServiceClient.UpdateGroupMembers(CurrentUser.UserId, model);
			if (commonResponseModel.Status)
			{
				return Json(new { result = true });
			}
			else
			{
				if (commonResponseModel.IsFormValidationErrorResult)
				{
					return Json(new { result = false, errors = commonResponseModel.Errors });
				}
				else
				{
					SetAlertMessage(@Resources.Messages.Error, MessageType.Danger, commonResponseModel.Message);
					return Json(new { result = false, });
				}
			}
		}


		[LayoutInjecter(Layouts.Browse)]
		public ActionResult GetDistributionListAdministrators(int id, string formId, string containerId, string returnProperty, string subOuName = "")
		{
			// Builds the picker for choosing group administrators, starting from the default page
			// and the session's recipient sort settings.
			UserMailboxRecipientsSearchModel searchModel = new UserMailboxRecipientsSearchModel();
			searchModel.FormId = formId;
			searchModel.ReturnProperty = returnProperty;
			searchModel.ContainerId = containerId;
			searchModel.PageNum = LocalSearchDataGridSessionWrapper.DefaultPageNum;
			searchModel.OrderBy = LocalSearchDataGridSessionWrapper.ADMailboxRecipientOrderBy;
			searchModel.SortDirection = LocalSearchDataGridSessionWrapper.ADMailboxRecipientSortDirection;
			// Limits candidates to user mailboxes, with ConsiderMemberAccessGroup set.
			// GetDistributionListMembers assigns no filter, so its lookup uses whatever value the
			// search model already holds.
			searchModel.ADFiletrModel = new ActiveDirectoryFilterModel { MailboxFilter = MailboxType.UserMailbox, ConsiderMemberAccessGroup = true };
			searchModel.IsHiddenBackButton = false;
			searchModel.IsHiddenSearchBox = true;
			searchModel.FlagShowAlias = true;

			// Loads the group's current administrators, sorted by the same settings that were
			// placed on the search model.
			UserMailboxRecipientsModel recipientsModel = _activeDirectoryGroupsServiceClient.GetActiveDirectoryGroupAdmins(CurrentUser.UserId, id, null, searchModel.OrderBy, searchModel.SortDirection, searchModel.ADFiletrModel);
			// Gathers the user ids of the current administrators so the selection view knows who
			// already holds the role. An empty result gives an empty array.
			searchModel.ExistingUserIdArray = recipientsModel.ExchangeRecipients.Select(model => model.UserId).ToArray();
			ViewBag.Search = searchModel;
			// Admins are picked in a radio-selection view, while members use a checkbox-selection
			// view.
			return View(AppViews.ListRadioSelection, recipientsModel);
		}
		[LayoutInjecter(Layouts.Browse)]
		public ActionResult GetDistributionListMembers(int id, string formId, string containerId, string returnProperty, string subOuName = "")
		{
			UserMailboxRecipientsSearchModel searchModel = new UserMailboxRecipientsSearchModel();
			searchModel.FormId = formId;
			searchModel.ReturnProperty = returnProperty;
			searchModel.ContainerId = containerId;
			searchModel.PageNum = LocalSearchDataGridSessionWrapper.DefaultPageNum;
			searchModel.OrderBy = LocalSearchDataGridSessionWrapper.ADMailboxRecipientOrderBy;
			searchModel.SortDirection = LocalSearchDataGridSessionWrapper.ADMailboxRecipientSortDirection;
			searchModel.IsHiddenBackButton = false;
			searchModel.IsHiddenSearchBox = true;
			searchModel.FlagShowAlias = true;

			// Loads the group's current members with the same sort settings, passing the search
			// model's filter as it stands.
			UserMailboxRecipientsModel recipientsModel = _activeDirectoryGroupsServiceClient.GetActiveDirectoryGroupMembers(CurrentUser.UserId, id, null, searchModel.OrderBy, searchModel.SortDirection, searchModel.ADFiletrModel);

			// The ids of current members go to the view so existing members can be told apart from
			// new choices.
			searchModel.ExistingUserIdArray = recipientsModel.ExchangeRecipients.Select(model => model.UserId).ToArray();

			ViewBag.Search = searchModel;

			return View(AppViews.ListCheckboxSelection, recipientsModel);

		}

		/// <summary>
		/// Renders the posted recipients model directly, without calling the service.
		/// </summary>
		[LayoutInjecter(Layouts.List)]
		public ActionResult ListDistributionListMembers(UserMailboxRecipientsModel recipientsModel, string subOuName = "")
		{
			return PartialView(AppViews.List, recipientsModel);
		}
		[LayoutInjecter(Layouts.List)]
		public ActionResult ListDistributionListMembersRadio(UserMailboxRecipientsModel recipientsModel, string subOuName = "")
		{
			// Same as ListDistributionListMembers, but rendered with the radio-selection list.
			return PartialView(AppViews.ListRadioSelection, recipientsModel);
		}
		#endregion
	}
}
