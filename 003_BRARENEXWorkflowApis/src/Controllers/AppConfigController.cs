/*
 * Serves endpoints under "configuration/applications" that save and read per-user Sitepro and
 * SpamExperts settings through IApplicationsTransaction. Admin status is checked through
 * IUserPermissionsTransaction. A save compares the requested IsEnable with the caller's stored
 * value and asks for admin rights only when switching from disabled to enabled. It then stamps
 * UserId with ApiUserId and saves, and OBJECT_NOT_FOUND comes back as 403. Sitepro saves also
 * require that the application is hosted. Reads check admin rights on the route's userId when that
 * id is positive.
 */
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Applications;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// The ValidateRights filter applies to every action, and all routes sit under
    /// configuration/applications.
    /// </summary>
    [ValidateRights]
    [RoutePrefix("configuration/applications")]
    public class AppConfigController : BaseController
    {
        #region Constructor Injected Properties
        private readonly IUserPermissionsTransaction userPermTransaction;
        private readonly IApplicationsTransaction applicationsTransaction;
        #endregion

        public AppConfigController(
            IUserPermissionsTransaction userPermTransaction,
            IApplicationsTransaction applicationsTransaction)
        {
            Bootstrapper.HcEvent(typeof(AppConfigController), Hooks.Constants.HooksEvents.CONSTRUCTOR);

            this.userPermTransaction = userPermTransaction;
            this.applicationsTransaction = applicationsTransaction;
        }
        /// <summary>
        /// Save siteprotransaction details
        /// </summary>
        /// <returns> Sitepro details</returns>
        [HttpPut]
        [Route("sitepro", Name = "SaveSiteproConf")]
        public HttpResponseMessage SaveSiteproConf(
            SiteproDto sitepro)
        {
            //no access for non admin users to enable/disable applications
            if (sitepro != null && sitepro.IsEnable != this.applicationsTransaction.GetSiteproDetails(ApiUserId).IsEnable && sitepro.IsEnable &&
                ApiUserId > 0)
            {
                // The admin check runs only when all four conditions hold: the body is non-null,
                // the caller's id is positive, enabling is requested, and the stored value is
                // currently disabled. For example, if the stored value is false and the request
                // sends true for a non-admin user 7, the response is 403. Disabling, or sending
                // the value already stored, skips the check.
                if (!userPermTransaction.IsAdminUser(ApiUserId))
                    return Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);

            }
            // the settings saved are the caller's own (the DTO's UserId is not read from the body)
            if (sitepro != null) sitepro.UserId = ApiUserId;
            // Saving is attempted only when "sitepro" is reported as hosted, and otherwise the
            // request gets 400 with the SiteproNotHosted message.
            if (this.applicationsTransaction.IsApplicationHosted("sitepro"))
            {
                var siteproResponse = this.applicationsTransaction.SaveSiteproConf(sitepro);

                if (!siteproResponse.IsSuccess)
                {
                    // A missing record is answered as 403 Unauthorized rather than 404. Other
                    // failures return 400 with the whole response object.
                    if (siteproResponse.ErrorCode == Constants.GlobalConstants.OBJECT_NOT_FOUND)
                        return Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);

                    return Request.CreateResponse(HttpStatusCode.BadRequest, siteproResponse);
                }
                // The saved details are read again for the caller's UserId so the AFTER_EXECUTION
                // hook receives the stored state.
                Bootstrapper.HcEvent(this.applicationsTransaction.GetSiteproDetails(sitepro.UserId), Hooks.Constants.HooksEvents.AFTER_EXECUTION);

                return Request.CreateResponse(HttpStatusCode.OK, siteproResponse);
            }
            return Request.CreateResponse(HttpStatusCode.BadRequest, StaticResources.SiteproNotHosted);
        }
        /// <summary>
        /// Gets siteprotransaction details
        /// </summary>
        /// <returns> Siteproconfiguration details</returns>
        [HttpGet]
        [Route("sitepro/{userId:int}", Name = "GetSiteproDetails")]
        public HttpResponseMessage GetSiteproDetails(int userId = 0)
        {
            //no access for non admin users 
            if (userId > 0)
            {
                // The admin check uses the userId from the route, and a value of 0 or below skips
                // it. The details are fetched twice, once for the hook and once for the response.
                if (!userPermTransaction.IsAdminUser(userId))
                    return Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }
            Bootstrapper.HcEvent(this.applicationsTransaction.GetSiteproDetails(userId), Hooks.Constants.HooksEvents.AFTER_EXECUTION);

            return Request.CreateResponse(HttpStatusCode.OK, this.applicationsTransaction.GetSiteproDetails(userId));
        }

        /// <summary>
        /// Saves The spamexperts configs in the database 
        /// </summary>
        [HttpPut]
        [Route("spamexperts", Name = "SaveSpamExpertsConf")]
        public HttpResponseMessage SaveSpamExpertsConf(
            SpamExpertsConfigDto spamExperts)
        {
            //no access for non admin users to enable/disable applications
            if (spamExperts != null && spamExperts.IsEnable != this.applicationsTransaction.GetSpamExpertsDetails(ApiUserId).IsEnable && spamExperts.IsEnable &&
                ApiUserId > 0)
            {
                if (!userPermTransaction.IsAdminUser(ApiUserId))
                    return Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);

            }

            // The caller's id replaces any UserId in the body. Unlike Sitepro, this save has no
            // hosting check.
            if (spamExperts != null) spamExperts.UserId = ApiUserId;
            var spamExpertsResponse = this.applicationsTransaction.SaveSpamExpertsConf(spamExperts);

            if (!spamExpertsResponse.IsSuccess)
            {
                // As with Sitepro, a missing record gives 403 with the unauthorized message, and
                // any other failure gives 400 with the response object.
                if (spamExpertsResponse.ErrorCode == Constants.GlobalConstants.OBJECT_NOT_FOUND)
                    return Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
                return Request.CreateResponse(HttpStatusCode.BadRequest, spamExpertsResponse);
            }
            return Request.CreateResponse(HttpStatusCode.OK, spamExpertsResponse);

        }
        /// <summary>
        /// Gets the Spam Experts Details
        /// </summary>
        [HttpGet]
        [Route("spamexperts/{userId:int}", Name = "GetSpamExpertsDetails")]
        public HttpResponseMessage GetSpamExpertsDetails(int userId = 0)
        {
            //no access for non admin users 
            if (userId > 0)
            {
                // As with Sitepro reads, the admin check uses the route's userId and applies only
                // to positive values.
                if (!userPermTransaction.IsAdminUser(userId))
                    return Request.CreateResponse(HttpStatusCode.Forbidden, StaticResources.UnAtuthorizedAccessMessage);
            }
            // This hook receives null rather than the details, which are fetched only for the
            // response.
            Bootstrapper.HcEvent(null, Hooks.Constants.HooksEvents.AFTER_EXECUTION);
            return Request.CreateResponse(HttpStatusCode.OK, this.applicationsTransaction.GetSpamExpertsDetails(userId));
        }
    }
}
