/*
 * Exposes the panel's email configuration as Web API endpoints: listing, updating and deleting
 * templates, per-user mail settings, advanced settings per template name, and mail delivery
 * settings with a test send. Each action is a thin wrapper. It fills caller-specific fields from
 * the base controller (ApiUserId or ConditionalApiUserId), hands the DTO to the injected email
 * template transaction and returns the result, as 200 except for a failed test send. The
 * class-level ValidateRights filter sits on every action, and ValidateModel on those that carry
 * it. Every action catches any exception, logs it and turns it into a response through
 * GetExceptionResponse.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Common.Logging;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.EmailTemplates;
using BRARENEX.Workflow.Apis.Models.MailSetting;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Routes below that start with ~/ ignore this prefix, so the delivery-settings endpoints sit
    /// directly under panel-email-conf rather than under email-templates.
    /// </summary>
    [RoutePrefix("panel-email-conf/email-templates")]
    [ValidateRights]
    public class EmailTemplatesController : BaseController
    {
        private readonly IEmailTemplateTransaction _emailTemplateTransaction;
        private readonly IUserPermissionsTransaction _userPermTransaction;
        public EmailTemplatesController(IEmailTemplateTransaction emailTemplateTransaction, IUserPermissionsTransaction userPermTransaction) {
            _emailTemplateTransaction = emailTemplateTransaction;
            _userPermTransaction = userPermTransaction;
        }

        /// <summary>
        /// Returns list of all email templates
        /// </summary>
        [Route("")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllEmailTemplates([FromUri]EmailTemplateSearchDto searchDto)
        {
            try
            {
                // If searchDto binds as null, an empty search object is passed instead, so the
                // transaction never receives null from this action.
                var emailTemplateDto = _emailTemplateTransaction.GetAllEmailTemplates(searchDto ?? new EmailTemplateSearchDto());
                return Request.CreateResponse(HttpStatusCode.OK, emailTemplateDto);
            }
            catch (Exception e)
            {
                LogHelper.LogError(e);
                return GetExceptionResponse(e);
            }
        }

        /// <summary>
        /// Updates email template
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [Route("{emailTemplateId:int:min(1)}")]
        [HttpPut]
        [ValidateModel]
        [Audit("EmailTemplate", "UpdateEmailTemplate", "emailTemplateId")]
        public HttpResponseMessage UpdateEmailTemplate(int emailTemplateId, EmailTemplateDto input)
        {
            try
            {
                // The id from the route overwrites any EmailTemplateId in the body, so the URL
                // decides which template is updated. The route constraint min(1) keeps it at 1 or
                // more. With no body, input is null, this line throws and the catch block answers.
                input.EmailTemplateId = emailTemplateId;
                var result = _emailTemplateTransaction.UpdateEmailTemplate(input);
                return Request.CreateResponse(HttpStatusCode.OK, result);
            }
            catch (Exception e)
            {
                LogHelper.LogError(e);
                return GetExceptionResponse(e);
            }
        }

        /// <summary>
        /// Deletes email template
        /// </summary>
        /// <param name="emailTemplateId"></param>
        /// <returns></returns>
        [Route("{emailTemplateId:int:min(1)}")]
        [HttpDelete]
        [Audit("EmailTemplate", "DeleteEmailTemplate", "emailTemplateId")]
        public HttpResponseMessage DeleteEmailTemplate(int emailTemplateId)
        {
            try
            {
                // The caller's ApiUserId is passed along with the template id; the body carries
                // nothing, and only the route id is checked, by the min(1) constraint.
                var result = _emailTemplateTransaction.DeleteEmailTemplate(emailTemplateId, ApiUserId);
                return Request.CreateResponse(HttpStatusCode.OK, result);
            }
            catch (Exception e)
            {
                LogHelper.LogError(e);
                return GetExceptionResponse(e);
            }
        }

        /// <summary>
        /// Returns all email templates settings to be shown on settings page
        /// </summary>
        [Route("settings")]
        [HttpGet]
        public HttpResponseMessage GetEmailTemplatesSettings()
        {
            try
            {
                // The search always carries the authenticated caller's ApiUserId, so the client
                // cannot ask for another user's settings through this endpoint.
                var emailTemplateSettings = _emailTemplateTransaction.GetEmailTemplatesSettings(new MailSettingsSearchDto { UserId = ApiUserId });
                return Request.CreateResponse(HttpStatusCode.OK, emailTemplateSettings);
            }
            catch (Exception e)
            {
                LogHelper.LogError(e);
                return GetExceptionResponse(e);
            }
        }

        /// <summary>
        /// Save mail settings
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [Route("settings")]
        [HttpPost]
        [ValidateModel]
        public HttpResponseMessage SaveMailSettings(MailSettingsListDto input)
        {
            try
            {
                // A null MailSettings list is treated as empty, so the loop is skipped and the
                // input still reaches the transaction.
                foreach (var item in input.MailSettings ?? new System.Collections.Generic.List<MailSettingsDto>())
                {
                    // Each entry is stamped with the caller's id, so any ToThisUser value sent by
                    // the client is overwritten before the transaction sees it.
                    item.ToThisUser = ApiUserId;
                }
                var result = _emailTemplateTransaction.SaveMailSettings(input);
                return Request.CreateResponse(HttpStatusCode.OK, result);
            }
            catch (Exception e)
            {
                LogHelper.LogError(e);
                return GetExceptionResponse(e);
            }
        }

        /// <summary>
        /// Save Advance mail settings
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [Route("advance-settings")]
        [HttpPost]
        [ValidateModel]
        public HttpResponseMessage SaveAdvanceMailSettings(AdvanceMailSettingsDto input)
        {
            try
            {
                // Unlike the plain settings save, no user field is set here; the DTO reaches the
                // transaction exactly as it was bound from the request.
                var result = _emailTemplateTransaction.SaveAdvanceMailSettings(input);
                return Request.CreateResponse(HttpStatusCode.OK, result);
            }
            catch (Exception e)
            {
                LogHelper.LogError(e);
                return GetExceptionResponse(e);
            }
        }

        /// <summary>
        /// Gets Advance mail settings
        /// </summary>
        /// <param name="templateName"></param>
        /// <returns></returns>
        [Route("advance-settings/{templateName}")]
        [HttpGet]
        public HttpResponseMessage GetAdvanceMailSettings(string templateName)
        {
            try
            {
                // This action passes ConditionalApiUserId where most others pass ApiUserId. Which
                // user that resolves to is decided in BaseController, together with the template
                // name from the URL.
                var settings = _emailTemplateTransaction.GetAdvanceMailSettings(ConditionalApiUserId, templateName);
                return Request.CreateResponse(HttpStatusCode.OK, settings);
            }
            catch (Exception e)
            {
                LogHelper.LogError(e);
                return GetExceptionResponse(e);
            }
        }

        /// <summary>
        ///  Save mail delivery settings
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [Route("~/panel-email-conf/mail-deilvery-settings")]
        [HttpPost]
        [ValidateModel]
        public HttpResponseMessage SaveMailDeliverySettings(MailDeliverySettingsDto input)
        {
            try
            {
                // The user id in the body is overwritten with the caller's, so delivery settings
                // are always saved against the authenticated user.
                input.UserId = ApiUserId;
                var result = _emailTemplateTransaction.SaveMailDeliverySettings(input);
                return Request.CreateResponse(HttpStatusCode.OK, result);
            }
            catch (Exception e)
            {
                LogHelper.LogError(e);
                return GetExceptionResponse(e);
            }
        }

        /// <summary>
        /// Gets mail delivery settings
        /// </summary>
        /// <returns></returns>
        [Route("~/panel-email-conf/mail-deilvery-settings")]
        [HttpGet]
        public HttpResponseMessage GetMailDeliverySettings()
        {
            try
            {
                // Reads the settings of the authenticated caller only; no user can be named in the
                // request.
                var mailDeliverySettings = _emailTemplateTransaction.GetMailDeliverySettings(ApiUserId);
                return Request.CreateResponse(HttpStatusCode.OK, mailDeliverySettings);
            }
            catch (Exception e)
            {
                LogHelper.LogError(e);
                return GetExceptionResponse(e);
            }
        }

        /// <summary>
        /// Send mail
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [Route("~/panel-email-conf/mail-deilvery-settings/test")]
        [HttpPost]
        [ValidateModel]
        public HttpResponseMessage SendMail(MailDeliverySettingsDto input)
        {
            try
            {
                // The same stamping as the save action, so the test send runs with the caller's id
                // whatever the body held.
                input.UserId = ApiUserId;
                var result = _emailTemplateTransaction.SendMail(input);
                // a mail that was not sent is answered as a failure, with the reason
                return Request.CreateResponse(result.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, result);
            }
            catch (Exception e)
            {
                LogHelper.LogError(e);
                return GetExceptionResponse(e);
            }
        }
    }
}
