/*
 * MVC controller for browsing and purging stored emails. Each action forwards its request to the
 * one EmailsServiceClient built in the constructor. Every delete action then redirects to Index,
 * the listing loads as a partial view, and resending answers with JSON.
 */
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
    /// A read-only session lets this controller's requests from one session run alongside each
    /// other instead of queuing on the session lock.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class EmailsController : BaseController
    {
        readonly EmailsServiceClient _emailsServiceClient;

        public EmailsController()
        {
            _emailsServiceClient = new EmailsServiceClient();
        }
        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.List)]
        public ActionResult Index()
        {
            return View();
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.List)]
        public ActionResult UnsentEmails()
        {
            // the sent-mail log, where a mail that did not go out is resent
            return View("Index");
        }

        public PartialViewResult ListEmails(EmailSearchModel emailSearchDetail)
        {
            // A null search model becomes an empty one, so the service always gets a criteria
            // object.
            return PartialView("_ListEmails", _emailsServiceClient.GetAllEmails(emailSearchDetail ?? new EmailSearchModel()));
        }

        /// <summary>
        /// When the request carries no id, 0 is passed to the service as it stands.
        /// </summary>
        public ActionResult DeleteEmail(int emailId = 0)
        {
            _emailsServiceClient.DeleteEmail(emailId);
            return RedirectToAction("Index");
        }

        public ActionResult DeleteSentToEmail(string toaddress)
        {
            _emailsServiceClient.DeleteSentToEmail(toaddress);
            return RedirectToAction("Index");
        }

        public ActionResult DeleteSentBefore(DateTime sentbefore)
        {
           _emailsServiceClient.DeleteSentBefore(sentbefore);
            return RedirectToAction("Index");
        }

        //For deleting Emails one month earlier
        public ActionResult Delete1MonthBefore(DateTime sentbefore)
        {
            // AddMonths keeps the result a valid date: a 31st maps to the last day of a shorter
            // previous month.
            _emailsServiceClient.DeleteSentBefore(sentbefore.AddMonths(-1));
            return RedirectToAction("Index");
        }

        //For deleting Emails two months earlier
        public ActionResult Delete2MonthBefore(DateTime sentbefore)
        {
            _emailsServiceClient.DeleteSentBefore(sentbefore.AddMonths(-2));
            return RedirectToAction("Index");
        }

        public ActionResult DeleteEmailType(string emailtype)
        {
            _emailsServiceClient.DeleteEmailType(emailtype);
            return RedirectToAction("Index");
        }

        [LayoutInjecter(BRARENEX.Web.Common.Enums.Layouts.Browse)]
        public ActionResult GetEmailDetails(int emailId)
        {
            // If the service returns no email, an empty model is used so the view still renders.
            return View(_emailsServiceClient.GetEmailDetail(emailId) ?? new EmailModel());
        }

        public JsonResult ResendEmail(int emailId)
        {
            // AllowGet is needed because MVC refuses to return JSON to a GET request otherwise.
            return Json(_emailsServiceClient.ResendEmail(emailId), JsonRequestBehavior.AllowGet);
        }
    }
}
