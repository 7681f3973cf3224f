/*
 * Exposes HTTP endpoints for listing, reading, deleting and resending stored emails, and for
 * sending the mail that announces a new website. Most actions pass their input, plus the caller's
 * ApiUserId for deletes, to an injected transaction object and wrap the result in an OK response.
 * Non-host callers are limited to their own emails when listing and reading. For website mails,
 * GetWebMailUrl first builds the webmail address from the mail server's IP, mapped through the NAT
 * table, and EmailConfigurationHelpers then sends the mail.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Exceptions;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Emails;
using BRARENEX.Workflow.Apis.Models.NatIpAddress;
using BRARENEX.Workflow.Apis.Transactions.Helper;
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
        /// <summary>
        /// Assigned once in the constructor and never reassigned, so each request handled by this
        /// instance uses the same transaction objects.
        /// </summary>
        private readonly IEmailsTransaction mEmailsTransaction;
        private readonly IUserPermissionsTransaction mUserPermTransaction;
        private readonly IEmailHelperTransaction mEmailHelperTransaction;
        private readonly IUserTransaction mUsersTransaction;
        private readonly INatIpAddressTransaction mNatIpAddressTransaction;
        private readonly IServersTransaction mServersTransaction;

        /// <summary>
        /// The first parameter, named addonsTransaction, is stored in mEmailsTransaction and serves
        /// all listing and delete actions.
        /// </summary>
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
            // Binding gives null when no query values are sent; an empty search object lets
            // OwnerId be set below without a null reference.
            searchDto = searchDto ?? new EmailsSearchDto();
            if (!IsHost)
            {
                // a user sees the mails sent for it only
                searchDto.OwnerId = ApiUserId;
            }
            return OkResponse(mEmailsTransaction.GetAllEmails(searchDto));
        }

        /// <summary>
        /// The route accepts emailId 0 or above, while the read and resend routes require at least
        /// 1.
        /// </summary>
        [Route("{emailId:int:min(0)}")]
        [HttpDelete]
        [Audit("Emails", "DeleteEmail", "emailId")]
        public HttpResponseMessage DeleteEmail(int emailId = 0)
        {
            return OkResponse(mEmailsTransaction.DeleteEmail(emailId, ApiUserId));
        }

        [Route("delete-all")]
        [HttpDelete]
        [Audit("Emails", "DeleteAllEmails")]
        public HttpResponseMessage DeleteAllEmails()
        {
            // every mail sent until now
            return OkResponse(mEmailsTransaction.DeleteSentBefore(DateTime.UtcNow, ApiUserId));
        }

        [Route("sent-to/{toaddress}")]
        [HttpDelete]
        [Audit("Emails", "DeleteSentToEmail", "toaddress")]
        public HttpResponseMessage DeleteSentToEmail(string toaddress)
        {
            return OkResponse(mEmailsTransaction.DeleteSentToEmail(toaddress, ApiUserId));
        }

        [Route("email-type/{emailtype}")]
        [HttpDelete]
        [Audit("Emails", "DeleteEmailType", "emailtype")]
        public HttpResponseMessage DeleteEmailType(string emailtype)
        {
            return OkResponse(mEmailsTransaction.DeleteEmailType(emailtype, ApiUserId));
        }

        [Route("sent-before/{sentbefore}")]
        [HttpDelete]
        [Audit("Emails", "DeleteSentBefore", "sentbefore")]
        public HttpResponseMessage DeleteSentBefore(DateTime sentbefore)
        {
            // The segment is bound as a DateTime, and the caller's id goes with it as for every
            // delete action here.
            return OkResponse(mEmailsTransaction.DeleteSentBefore(sentbefore, ApiUserId));
        }

        [Route("{emailId:int:min(1)}", Name = "GetEmailDetails")]
        [HttpGet]
        public HttpResponseMessage GetEmailDetails(int emailId)
        {
            // A missing email and one owned by another user both yield null content with status
            // OK, so the client cannot tell them apart.
            var email = mEmailsTransaction.GetEmailDetails(emailId);
            // a user reads the mails sent for it only
            return OkResponse(email != null && (IsHost || email.OwnerId == ApiUserId) ? email : null);
        }

        [Route("{emailId:int:min(1)}/resend", Name = "ResendEmail")]
        [HttpPut]
        public HttpResponseMessage ResendEmail(int emailId)
        {
            // Goes through the email helper transaction rather than the emails transaction, and
            // passes only the id.
            return OkResponse(mEmailHelperTransaction.ResendEmail(emailId));
        }

        [Route("website", Name = "SendMailForWebsiteCreation")]
        [HttpPut]
        public HttpResponseMessage SendMailForWebsiteCreation(MailForWebsiteCreationDto input)
        {
          
            // These start empty and remain so when a server is found but no NAT entry matches it.
            string webMailUrl = string.Empty;
            string webAdminUrl = string.Empty;
            GetWebMailUrl(input.MailServerId, input.WebsiteName, ref webMailUrl, ref webAdminUrl);
            bool mailSent = new EmailConfigurationHelpers().SendMailForNewWebsiteCreation(input, webMailUrl, webAdminUrl);
            // Status is 200 whether or not the mail went out; the boolean body carries the
            // outcome.
            return Request.CreateResponse(HttpStatusCode.OK, mailSent);
        }

        public void GetWebMailUrl(int mailServerId, string websiteName, ref string webMailUrl, ref string webAdminUrl)
        {

            // Results come back through the ref parameters rather than a return value.
            var mailServer = mServersTransaction.GetServerDetails(mailServerId);

            if (mailServer == null)
            {

                webMailUrl = "http://" + websiteName + ".com" + ":8080";
                webAdminUrl = "http://" + websiteName + ".com" + ":8080";
            }

            else
            {
                // a mail server behind NAT is reached at its external address
                var natLst = mNatIpAddressTransaction.GetAllNatIpAddresses(new NatIpAddressSearchDto()).NatIpAddresses;
                var natIp = natLst != null ? natLst.Where(x => x.InternalIpAddress == mailServer.ServerIp).FirstOrDefault() : null;
                if (natIp != null)
                {
                    webMailUrl = "http://" + natIp.ExternalIpAddress + ":8080";
                }
            }

        }
    }
}
