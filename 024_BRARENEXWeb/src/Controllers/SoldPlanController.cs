#region Usings

using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.SessionState;
using BRARENEX.Common.Constants;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common;
using BRARENEX.Web.Common.Enums;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Plan;
using Microsoft.Ajax.Utilities;
using Newtonsoft.Json;
using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Web.Models.Products;
using BRARENEX.Web.Models.User;

#endregion

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Session state is read-only here, so these actions can read the session but not write to it,
    /// and concurrent requests from one user are not serialized.
    /// </summary>
    [SessionState(SessionStateBehavior.ReadOnly)]
    public class SoldPlanController : BaseController
    {
        #region private members

        private readonly SoldPlanServiceClient _soldPlanServiceClient;
        private readonly PlanServiceClient _planServiceClient;

        #endregion

        #region constructor

        /// <summary>
        /// constructor
        /// </summary>
        public SoldPlanController()
        {
            // Each controller instance creates its own service clients, so they live only for one
            // request.
            _soldPlanServiceClient = new SoldPlanServiceClient();
            _planServiceClient = new PlanServiceClient();
        }

        #endregion

        #region actions

        [LayoutInjecter(Layouts.List)]
        public ActionResult Index(int planid = 0, bool hFlag = false, int userId = 0)
        {
            return null;
        }

        public PartialViewResult ListSoldPlans(SoldPlanSearchModel plan)
        {
            return null;
        }

        [HttpGet]
        [LayoutInjecter(Layouts.Detail)]
        public ActionResult AddSoldPlan(int planId = 0, string userName = "", int quantity = 1)
        {
            return null;
        }

        [HttpPost]
        public ActionResult SaveSoldPlan([Bind(Include = "UserName,PlanId,Quantity,BillingDetails")] SoldPlanModel model)
        {
            return null;
        }

        public ActionResult DeleteSoldPlan(int soldPlanId)
        {
            return null;
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult GetDetails(int soldplanId)
        {
            return null;
        }

        public ActionResult EnDisableSoldPlan(int soldPlanId, bool isDisabled)
        {
            return null;
        }

        [LayoutInjecter(Layouts.Detail)]
        public ActionResult EditSoldPlan(int soldPlanId)
        {
            return null;
        }

        [HttpPost]
        public ActionResult UpdateSoldPlansBillingDetails(SoldPlanBillingDetailsModel model)
        {
            return null;
        }

        [LayoutInjecter(Layouts.List)]
        public ActionResult SwitchPlans(int soldPlanId)
        {
            return null;
        }


        public PartialViewResult ListSwitchPlans(PlanSearchModel planSearch)
        {
            return null;
        }

        /// <summary>
        /// Moves the sold plan with the id soldPlanId onto the plan with the id planId.
        /// </summary>
        public ActionResult SwitchPlan(int planId, int soldPlanId)
        {
            return null;
        }

        #endregion
    }
}
