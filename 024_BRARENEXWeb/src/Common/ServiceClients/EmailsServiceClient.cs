/*
 * Wraps the email-log routes of EmailsController: each method builds a URL from the service root,
 * adds at most one value to it, and sends it with the verb the operation needs. Reads return email
 * models, deletes return the back end's StatusModel, resend goes through the shared SendStatus
 * path, and the website-creation mail turns a plain boolean answer into a status. No state is
 * shared, so the calls are independent of one another.
 */
using System;
using System.Globalization;
using BRARENEX.Common.Configurations;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Method;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models.Email;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Resources.Controllers;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Calls on the sent-email log: listing, reading, deleting and resending the emails the panel
    /// sent; the delete and resend calls return the back end's status.
    /// </summary>
    public class EmailsServiceClient : ServiceClientBase
    {
        public EmailsModel GetAllEmails(EmailSearchModel model)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, EmailsController.GetAllEmails);
            // Every filter comes from the search model given to the helper; the URL carries no
            // value of its own.
            return HttpRequestHelper<EmailsModel, EmailSearchModel>.Instance.Urlsetting(url, model)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// The delete routes narrow the log in different ways: by one id, by recipient address, by
        /// email type, by send date, or all at once; each sends a single URL value, or none for
        /// DeleteAllEmails.
        /// </summary>
        public StatusModel DeleteEmail(int emailId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, EmailsController.DeleteEmail);
            url.AddParameter("emailId", emailId);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        public StatusModel DeleteSentToEmail(string toaddress)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, EmailsController.DeleteSentToEmail);
            url.AddParameter("toaddress", toaddress);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        public StatusModel DeleteEmailType(string emailtype)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, EmailsController.DeleteEmailType);
            url.AddParameter("emailtype", emailtype);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        public StatusModel DeleteAllEmails()
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, EmailsController.DeleteAllEmails);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        /// <summary>
        /// Only the date is passed (as yyyy-MM-dd in the route), with no time zone adjustment here.
        /// </summary>
        public StatusModel DeleteSentBefore(DateTime sentbefore)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, EmailsController.DeleteSentBefore);
            // InvariantCulture keeps the digits and dashes fixed whatever the thread's culture,
            // and the time of day is dropped, so any two times on the same day give the same
            // value.
            url.AddParameter("sentbefore", sentbefore.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        public EmailModel GetEmailDetail(int emailId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, EmailsController.GetEmailDetails);
            url.AddParameter("emailId", emailId);
            return HttpRequestHelper<EmailModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public StatusModel ResendEmail(int emailId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, EmailsController.ResendEmail);
            url.AddParameter("emailId", emailId);
            // Resend goes through SendStatus with PUT and no model, so the id in the URL is the
            // only thing naming the email.
            var status = SendStatus<StatusModel>(System.Net.Http.HttpMethod.Put, url);
            // a mail that did not go out again comes back with the reason
            status.IsSuccess = status.IsSuccess && string.IsNullOrEmpty(status.ErrorCode) && string.IsNullOrEmpty(status.ErrorDesc);
            // By here success means the back end said so and left both ErrorCode and ErrorDesc
            // empty; an answer of IsSuccess true with ErrorDesc set reaches the caller as a
            // failure.
            return status;
        }

        /// <summary>
        /// The back end answers only whether the mail went out; that answer becomes the status's
        /// IsSuccess.
        /// </summary>
        public StatusModel SendMailForWebsiteCreation(MailForWebsiteCreationModel input)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, EmailsController.SendMailForWebsiteCreation);
            var mailSent = HttpRequestHelper<bool, MailForWebsiteCreationModel>.Instance.Urlsetting(url, input)
                                   .HttpMethod(HttpMethod.Put).Run();
            // A false answer gives IsSuccess false with no ErrorCode or ErrorDesc set, so callers
            // cannot tell why the mail did not go out.
            return new StatusModel { IsSuccess = mailSent };
        }
    }
}
