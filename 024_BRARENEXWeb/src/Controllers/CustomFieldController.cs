namespace BRARENEX.Web.Controllers
{
    using System;
    using System.Web.Mvc;
    using Common.Resources;
    using Models;
    using Models.CustomField;
    using Common.ServiceClients;
    using Attributes.ActionFilter;
    using Common.Constants;
    using Common.Enums;
    using BRARENEX.Common.Helpers;

    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class CustomFieldController : BaseController
    {
        private readonly CustomFieldServiceClient _customFieldServiceClient;

        public CustomFieldController()
        {
            _customFieldServiceClient = new CustomFieldServiceClient();
        }

        #region Fields

        [ValidateRights("CustomFields-AddCustomField", PermissionActions.Logout)]
        [LayoutInjecter(Layouts.List)]
        public ActionResult Index()
        {
            //--Create seach form for the CustomFields
            CustomFieldSearchModel searchModel = new CustomFieldSearchModel();

            return View(searchModel);
        }

        public PartialViewResult ListCustomFields(CustomFieldSearchModel searchModel)
        {
            //--Get the GridPagingModel from the SearchModel or create it
            string status = AppConstants.Okay;
            int totalrec = 0;
            GridPagingModel gridPagingModel = searchModel == null ? new GridPagingModel() : searchModel.GridPagingModel;

            //--Get the client
            var customFieldClient = _customFieldServiceClient;
            gridPagingModel = customFieldClient.ListCustomFields(searchModel, out totalrec, out status, gridPagingModel);

            //--Set and return the view
            gridPagingModel.Data = gridPagingModel.Records;
            ViewData[AppConstants.GridPagingModel] = gridPagingModel;
            return PartialView();
        }

        public ActionResult DeleteCustomField(int customFieldId)
        {
            var customer = _customFieldServiceClient.GetCustomField(customFieldId);

            if (customer != null) _customFieldServiceClient.DeleteCustomField(customFieldId);

            return Json(new { error = false }, JsonRequestBehavior.AllowGet);
        }

        #endregion Fields

        #region Add/Update CustomField
        /// <summary>
        /// GET - Creates an empty CustomFieldModel for a new custom field
        /// </summary>
        /// <param name="customFieldId"></param>
        /// <returns></returns>
        [ValidateRights("CustomFields-AddCustomField", PermissionActions.Logout)]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddCustomField(int customFieldId = default(int))
        {
            CustomFieldModel customFieldModel = new CustomFieldModel();
            return View(customFieldModel);
        }

        /// <summary>
        /// Added / Updated a CustomField
        /// </summary>
        /// <param name="customFieldModel"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SetCustomField(CustomFieldModel customFieldModel)
        {
            return null;
        }


        #endregion Add/Update CustomField
    }
}
