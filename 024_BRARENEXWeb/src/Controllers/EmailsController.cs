using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using BRARENEX.Web.Attributes.ActionFilter;
using BRARENEX.Web.Common.ServiceClients;
using BRARENEX.Web.Models.Email;
using NLog;

namespace BRARENEX.Web.Controllers
{
    /// <summary>
    /// Session is read-only for every action here, so requests from one session can run side by
    /// side without waiting on each other, and no action can store values in session.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class EmailsController : BaseController
    {
        readonly EmailsServiceClient _emailsServiceClient;

        public EmailsController()
        {

        }
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.List)]
        public ActionResult Index()
        {
            return null;
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.List)]
        public ActionResult UnsentEmails()
        {
            return null;
        }

        public PartialViewResult ListEmails(EmailSearchModel emailSearchDetail)
        {
            return null;
        }

        /// <summary>
        /// The default of 0 means a request without an emailId still reaches this action instead of
        /// failing parameter binding.
        /// </summary>
        public ActionResult DeleteEmail(int emailId = 0)
        {
            return null;
        }

        public ActionResult DeleteSentToEmail(string toaddress)
        {
            return null;
        }

        /// <summary>
        /// DateTime is not nullable, so a request without a sentbefore value fails parameter
        /// binding before this action runs.
        /// </summary>
        public ActionResult DeleteSentBefore(DateTime sentbefore)
        {
           return null;
        }

        //For deleting Emails one month earlier
        public ActionResult Delete1MonthBefore(DateTime sentbefore)
        {
            return null;
        }

        //For deleting Emails two months earlier
        public ActionResult Delete2MonthBefore(DateTime sentbefore)
        {
            return null;
        }

        public ActionResult DeleteEmailType(string emailtype)
        {
            return null;
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Browse)]
        public ActionResult GetEmailDetails(int emailId)
        {
            return null;
        }

        public JsonResult ResendEmail(int emailId)
        {
            return null;
        }
    }
}
