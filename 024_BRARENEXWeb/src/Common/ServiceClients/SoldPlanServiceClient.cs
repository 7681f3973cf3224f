/*
 * Forwards sold-plan operations to the back end, one HTTP request per method. Each method builds
 * its address from WebConfig.ServiceRootUrl and a SoldPlanController route, adds ids as query
 * parameters, and sends the request through HttpRequestHelper. The methods share no state, so they
 * can be called in any order. Most of them return the back end's answer as it is deserialized. Two
 * reshape it: GetSoldPlanDetail takes the sold plan out of a raw JSON answer, and
 * UpdateSoldPlanBillingDetails wraps a bool answer in a StatusModel.
 */
namespace BRARENEX.Web.Common.ServiceClients
{
    #region References

    using BRARENEX.Common.Configurations;
    using BRARENEX.Common.Constants;
    using BRARENEX.Common.Helpers;
    using BRARENEX.Common.HttpRequest.Method;
    using BRARENEX.Common.HttpRequest.Uri;
    using BRARENEX.Web.Models.Plan;
    using BRARENEX.Web.Models.Shared;
    using BRARENEX.Web.Resources.Controllers;
    using Newtonsoft.Json.Linq;

    #endregion References

    /// <summary>
    /// Client for plans sold to customers: each method forwards one call to the back end's
    /// sold-plans routes and returns its answer.
    /// </summary>
    public class SoldPlanServiceClient : ServiceClientBase
    {
        #region Public Methods

        public StatusModel AddSoldPlan(SoldPlanModel planDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, SoldPlanController.AddSoldPlan);
            // The whole model goes out as the POST body, and the caller gets back the back end's
            // status, not the stored sold plan.
            return HttpRequestHelper<StatusModel, SoldPlanModel>.Instance.Urlsetting(url, planDetail)
                                   .HttpMethod(HttpMethod.Post).Run();
        }

        public StatusModel UpdateSoldPlan(SoldPlanModel planDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, SoldPlanController.UpdateSoldPlan);
            url.AddParameter("soldPlanId", planDetail.SoldPlanId);
            // The id is sent twice, once in the query as soldPlanId and once inside the body, both
            // taken from the same model.
            return HttpRequestHelper<StatusModel, SoldPlanModel>.Instance.Urlsetting(url, planDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public StatusModel DeleteSoldPlan(int planId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, SoldPlanController.DeleteSoldPlan);
            // The planId parameter is sent as soldPlanId, so it names a sold plan and not a plan.
            url.AddParameter("soldPlanId", planId);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Delete).Run();
        }

        /// <summary>
        /// The back end answers the sold plan as its planDetails.
        /// </summary>
        public SoldPlanModel GetSoldPlanDetail(int planId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, SoldPlanController.GetSoldPlanDetails);
            url.AddParameter("soldPlanId", planId);
            // The answer is read as a raw JObject because the sold plan comes nested under
            // planDetails rather than as the whole body.
            var answer = HttpRequestHelper<JObject, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
            // The null-conditional steps make a missing answer or a missing planDetails property
            // give null instead of throwing; for example, an answer of {} returns null.
            return answer?["planDetails"]?.ToObject<SoldPlanModel>();
        }

        public SoldPlansModel GetAllSoldPlans(SoldPlanSearchModel planDetail)
        {
            // The search model is sent as the query of a GET.
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, SoldPlanController.GetAllSoldPlans);
            return HttpRequestHelper<SoldPlansModel, SoldPlanSearchModel>.Instance.Urlsetting(url, planDetail)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        /// <summary>
        /// Moves the sold plan soldPlanId onto the plan switchToPlanId.
        /// </summary>
        public StatusModel SwitchPlan(int soldPlanId, int switchToPlanId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, SoldPlanController.SwitchPlan);
            url.AddParameter("soldPlanId", soldPlanId);
            // No body is sent: soldPlanId picks the sold plan and planId picks the plan it moves
            // onto.
            url.AddParameter("planId", switchToPlanId);
            return HttpRequestHelper<StatusModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Put).Run();
        }

        public StatusModel UpdateSoldPlanBillingDetails(SoldPlanBillingDetailsModel planDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, SoldPlanController.UpdateSoldPlanBillingDetails);
            url.AddParameter("soldPlanId", planDetail.SoldPlanId);
            // the back end answers whether the details were written
            var written = HttpRequestHelper<bool, SoldPlanBillingDetailsModel>.Instance.Urlsetting(url, planDetail)
                                   .HttpMethod(HttpMethod.Put).Run();
            // Only IsSuccess is filled in, so a false answer carries no error code or text from
            // the back end.
            return new StatusModel { IsSuccess = written };
        }
        #endregion Public Methods
    }
}
