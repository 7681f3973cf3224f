using System;
using System.Net;
using System.Net.Http.Headers;
using System.Web.Mvc;
using System.Web.Security;
using BRARENEX.Common;
using BRARENEX.Common.DayCalculations;
using BRARENEX.Common.DbConstants;
using BRARENEX.Common.FileTransfer;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Common.Structures.StateDataObject;
using BRARENEX.Web.Common.Structures.WidgetManagement;
using BRARENEX.Web.Constants;
using BRARENEX.Web.ErrorLogging;
using BRARENEX.Web.Extensions;
using BRARENEX.Web.Management.Packages;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.DomainTLDs;
using MVCProject.Filters;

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
            // Without view access to the registrant widget, the page redirects to the access error
            // screen instead of rendering.
            if (CheckWidgetAccess(WidgetType.Registrant, "s3registrant"))
            {
                // The registrant can arrive either as the "id" query value or as the registrantId
                // route value.
                var getCgwyKeyValue = ControllerContext.HttpContext.Request.QueryString["id"];
                DomainTLDSearchModel searchModel = new DomainTLDSearchModel();

                if (getCgwyKeyValue != null)
                    searchModel.RegistrantId = int.Parse(getCgwyKeyValue);

                // A positive registrantId overrides the "id" query value. At zero, the query
                // value, or the model default, stays in place.
                if (registrantId > 0)
                    searchModel.RegistrantId = registrantId;

                return View("Index", searchModel);
            }
            else
            {
                return RedirectToAction("Index", "UIErrors", new { accessType = WidgetActionType.View });
            }
          
        }
        
        public PartialViewResult ListDomainTLDs(DomainTLDSearchModel searchModel)
        {
            // When access is denied or the service returns nothing, an empty search model is
            // rendered, so the partial view always gets a model.
            if (CheckWidgetAccess(WidgetType.Registrant, "listDomaintlds", WidgetActionType.View))
            {
                var request = new ModelRequestMapper<DomainTLDSearchModel>().GetRequestData(RoutingType.Domains.ToString(), "ListDomainTLDsResult", Request.HttpMethod, searchModel);

                // The registrant id is appended to the mapped path, so the service lists only that
                // registrant's extensions. With none supplied, the model's default id is sent.
                request.Path = request.Path + "&id=" + searchModel.RegistrantId.ToString();

                var response = _dsPoco.ListDomainTLDsResult(request, AuthToken);
                if (response != null)
                {

                    return PartialView("ListDomainTLDs", response.Item);
                }
                else
                {
                    return PartialView("ListDomainTLDs", new DomainTLDSearchModel());
                }
            }
            else
            {
                return PartialView("ListDomainTLDs", new DomainTLDSearchModel());
            }
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Detail)]
        public ActionResult AddTLD(int tldId = 0,int registrantId=0)
        {
            try
            {
                // A tldId of 0 means a new extension and needs Add rights. Any other value opens
                // an existing one and needs Edit rights.
                if (CheckWidgetAccess(WidgetType.Registrant, "domainTLD", ((tldId == 0) ? WidgetActionType.Add : WidgetActionType.Edit)))
                {
                    var request = new ModelRequestMapper<DomainTLDModel>().GetRequestData(RoutingType.Domains.ToString(), "AddTLD", Request.HttpMethod);
                    var response = _dsPoco.AddTLD(request, AuthToken, tldId);

                    // This block runs only when the page is opened for a specific registrant. It
                    // stamps that registrant onto the model and clears any service message so none
                    // shows on the form.
                    if (registrantId > 0)
                    {

                        if (response == null)
                            response = new WebResponse<DomainTLDModel>();
                        response.Message = response.Message ?? new Message();

                        response.Message.Code = 0;
                        response.Message.Text = string.Empty;
                        response.Item.RegistrantId = registrantId;
                    }



                    // If the service returned no response, the view gets a blank model.
                    return View((response != null) ? response.Item : new DomainTLDModel());
                }
                else
                {
                    return RedirectToAction("Index", "UIErrors", new
                    {
                        accessType = WidgetActionType.View,
                        actionStatus = CommonstatusModel.ActionStatus,
                        message = CommonstatusModel.Message
                    });
                }
            }
            catch (Exception)
            {
                 // Any exception here sends the user back to the registrant list instead of an
                 // error page.
                 return RedirectToAction("Index", "Registrants");
            }
        }
        
        [HttpPost]
        public ActionResult AddTLD(DomainTLDModel inputModel, FormCollection inputData)
        {
            try
            {
                // The hidden "hdntldID" form field decides between Edit rights (greater than 0)
                // and Add rights (0 or less). If the field cannot be parsed, the catch below
                // redirects.
                if (int.Parse(inputData.Get("hdntldID")) > 0 ? CheckWidgetAccess(WidgetType.Widget, "Widgets", WidgetActionType.Edit) : CheckWidgetAccess(WidgetType.Widget, "Widgets", WidgetActionType.Add))
                {
                    var statusModel = new StatusModel() { ActionStatus = ActionStatus.Fail };
                    var request = new WebRequest<DomainTLDModel>();
                    request.Item = inputModel;
                    // The registrant id is appended to the path, so the saved extension is tied to
                    // that registrant.
                    request.Path = new ModelRequestMapper<DomainTLDModel>().GetRequestData(RoutingType.Domains.ToString(), "AddTLD", Request.HttpMethod).Path + "&id=" + inputModel.RegistrantId;

                    var response = _dsPoco.AddTLD(request, AuthToken, inputModel.DomainTLDId);

                    if (response == null)
                        response = new WebResponse<DomainTLDModel>();
                    response.Message = response.Message ?? new Message();

                    // The posted PackageId is copied back onto the returned item whenever the
                    // service returns one.
                    if (response.Item != null)
                        response.Item.PackageId = inputModel.PackageId;

                    statusModel.ActionStatus = (response.HttpStatusCode == HttpStatusCode.OK ? ActionStatus.Success : ActionStatus.Fail);
                    // The message is sent to the client as "code#text", for example "0#Saved". The
                    // text is then cleared on the response.
                    statusModel.Message = response.Message.Code + "#" + response.Message.Text;
                    response.Message.Text = string.Empty;

                    // A successful call whose message contains "InProgress" is reported as a
                    // warning rather than a success.
                    if (statusModel.ActionStatus == ActionStatus.Success && statusModel.Message.Contains("InProgress"))
                    {
                        statusModel.ActionStatus = ActionStatus.Warning;
                    }

                    return Json(statusModel);
                }
                else
                {
                    return RedirectToAction("Index", "UIErrors", new
                    {
                        accessType = WidgetActionType.View,
                        actionStatus = CommonstatusModel.ActionStatus,
                        message = CommonstatusModel.Message
                    });
                }
            }
            catch (Exception)
            {
                return RedirectToAction("Index", "Registrants");
            }
        }

        public ActionResult DeleteTLD(int tldId)
        {

            try
            {
                // Deleting needs Delete rights on the registrant widget, whatever the HTTP method.
                if (CheckWidgetAccess(WidgetType.Registrant, "domainTLD", WidgetActionType.Delete))
                {
                    var request = new ModelRequestMapper<DomainTLDModel>()
                                             .GetRequestData(RoutingType.Domains.ToString(), "DeleteTLD", Request.HttpMethod);

                    var response = _dsPoco.DeleteTldResult<DomainTLDModel>(request, AuthToken, tldId);

                    if (response == null)
                        response = new WebResponse<DomainTLDModel>();
                    response.Message = response.Message ?? new Message();

                    // The deleted item is returned as JSON. GET is allowed, so a plain link can
                    // trigger the delete.
                    return Json(response != null ? response.Item : new DomainTLDModel(), JsonRequestBehavior.AllowGet);
                }
                else
                {
                    return RedirectToAction("Index", "UIErrors", new
                    {
                        accessType = WidgetActionType.View,
                        actionStatus = CommonstatusModel.ActionStatus,
                        message = CommonstatusModel.Message
                    });
                }
            }
            catch (Exception)
            {
                return RedirectToAction("Index", "Registrants");
            }
        }

        #endregion
        #endregion
    }
}
