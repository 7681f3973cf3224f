using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Exceptions;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Emails;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using BRARENEX.Provisioning.Endpoints;
using BRARENEX.Common.Helpers;
using BRARENEX.DAL;
using BRARENEX.Common.Constants;
using BRARENEX.Workflow.Amazon;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("panel-email-conf/emails")]
    [ValidateRights]
    public class EmailsController : BaseController
    {
        private readonly IEmailsTransaction mEmailsTransaction;
        private readonly IUserPermissionsTransaction mUserPermTransaction;
        private readonly IEmailHelperTransaction mEmailHelperTransaction;
        private readonly IUserTransaction mUsersTransaction;
        private readonly INatIpAddressTransaction mNatIpAddressTransaction;
        private readonly IServersTransaction mServersTransaction;

        public EmailsController(IEmailsTransaction addonsTransaction,
            IUserPermissionsTransaction userPermTransaction, IEmailHelperTransaction emailHelperTransaction,
            IUserTransaction usersTransaction,
            INatIpAddressTransaction natIpAddressTransaction, IServersTransaction serversTransaction
            )
        {
            mEmailsTransaction = addonsTransaction;
            mUserPermTransaction = userPermTransaction;
            mEmailHelperTransaction = emailHelperTransaction;
            mUsersTransaction = usersTransaction;
            mNatIpAddressTransaction = natIpAddressTransaction;
            mServersTransaction = serversTransaction;
        }

        [Route("")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllEmails([FromUri] EmailsSearchDto searchDto)
        {
            HttpResponseMessage retValue;
            if (mApiUser.IsAdmin)
            {
                retValue = mEmailsTransaction.GetEmails(searchDto);
            }
            else
            {
                retValue = mEmailsTransaction.GetEmails(searchDto, mApiUser.APIUserId);
            }
            return retValue;
        }

        [Route("{emailId:int:min(0)}")]
        [HttpDelete]
        [Audit("Emails", "DeleteEmail", "emailId")]
        public HttpResponseMessage DeleteEmail(int emailId = 0)
        {
            if (mApiUser.IsAdmin)
            {
                return mEmailsTransaction.DeleteEmail(emailId);
            }
            else
            {
                return mEmailsTransaction.DeleteEmail(emailId, mApiUser.APIUserId);
            }
        }

        [Route("delete-all")]
        [HttpDelete]
        [Audit("Emails", "DeleteAllEmails")]
        public HttpResponseMessage DeleteAllEmails()
        {
            if (mApiUser.IsAdmin)
            {
                return mEmailsTransaction.DeleteAllEmails();
            }
            else
            {
                return mEmailsTransaction.DeleteAllEmails(mApiUser.APIUserId);
            }
        }

        [Route("sent-to/{toaddress}")]
        [HttpDelete]
        [Audit("Emails", "DeleteSentToEmail", "toaddress")]
        public HttpResponseMessage DeleteSentToEmail(string toaddress)
        {
            if (mApiUser.IsAdmin)
            {
                return mEmailsTransaction.DeleteSentToEmail(toaddress);
            }
            else
            {
                return mEmailsTransaction.DeleteSentToEmail(toaddress, mApiUser.APIUserId);
            }
        }

        [Route("email-type/{emailtype}")]
        [HttpDelete]
        [Audit("Emails", "DeleteEmailType", "emailtype")]
        public HttpResponseMessage DeleteEmailType(string emailtype)
        {
            if (mApiUser.IsAdmin)
            {
                return mEmailsTransaction.DeleteEmailType(emailtype);
            }
            else
            {
                return mEmailsTransaction.DeleteEmailType(emailtype, mApiUser.APIUserId);
            }
        }

        [Route("sent-before/{sentbefore}")]
        [HttpDelete]
        [Audit("Emails", "DeleteSentBefore", "sentbefore")]
        public HttpResponseMessage DeleteSentBefore(DateTime sentbefore)
        {
            if (mApiUser.IsAdmin)
            {
                return mEmailsTransaction.DeleteSentBefore(sentbefore);
            }
            else
            {
                return mEmailsTransaction.DeleteSentBefore(sentbefore, mApiUser.APIUserId);
            }
        }

        [Route("{emailId:int:min(1)}", Name = "GetEmailDetails")]
        [HttpGet]
        public HttpResponseMessage GetEmailDetails(int emailId)
        {
            if (mApiUser.IsAdmin)
            {
                return mEmailsTransaction.GetEmailDetails(emailId);
            }
            else
            {
                return mEmailsTransaction.GetEmailDetails(emailId, mApiUser.APIUserId);
            }
        }

        [Route("{emailId:int:min(1)}/resend", Name = "ResendEmail")]
        [HttpPut]
        public HttpResponseMessage ResendEmail(int emailId)
        {
            return mEmailHelperTransaction.ResendEmail(emailId);
        }

        [Route("website", Name = "SendMailForWebsiteCreation")]
        [HttpPut]
        public HttpResponseMessage SendMailForWebsiteCreation(MailForWebsiteCreationDto input)
        {
          
            string webMailUrl = string.Empty;
            string webAdminUrl = string.Empty;
            GetWebMailUrl(input.MailServerId, input.WebsiteName, ref webMailUrl, ref webAdminUrl);
            bool mailSent = new EmailConfigurationHelpers().SendMailForNewWebsiteCreation(input.Users, input.WebsiteName, webMailUrl, input.WebmailUrl, webAdminUrl, input.WebmailAdminUrl);
            return Request.CreateResponse(HttpStatusCode.OK, mailSent);
        }

        public void GetWebMailUrl(int mailServerId, string websiteName, ref string webMailUrl, ref string webAdminUrl)
        {

            MailServersDto mailServer =mServersTransaction.GetMailServerById(mailServerId);

            if (mailServer == null)
            {

                webMailUrl = "http://" + websiteName + ".com" + ":8080";
                webAdminUrl = "http://" + websiteName + ".com" + ":8080";
            }

            else
            {
                List<NatIpAddress> natLst = mNatIpAddressTransaction.GetMailServerIpAddressList();
                NatIpAddress natIp = natLst != null ? natLst.Where(x => x.WebsiteUrl.ToLower() != "unassigned" && x.LocalIp == mailServer.IPAddress).FirstOrDefault() : null;
                if (natIp != null)
                {
                    var match = Regex.Match(natIp.WebsiteUrl, @"http://(www.)?(.+?).com", RegexOptions.Compiled | RegexOptions.IgnoreCase);
                    natIp.WebsiteUrl = match.Groups[2].Value;
                    webMailUrl = "http://" + natIp.WebsiteUrl + ".com" + ":8080";
                }
            }

        }
    }
}
