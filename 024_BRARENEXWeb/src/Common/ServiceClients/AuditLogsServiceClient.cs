using BRARENEX.Common.Configurations;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.HttpRequest.Uri;
using BRARENEX.Web.Models;
using BRARENEX.Web.Models.AuditLog;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Resources.Controllers;
using HttpMethod = BRARENEX.Common.HttpRequest.Method.HttpMethod;


namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Reads the back end's audit logs: a page of them by search, or one by id.
    /// </summary>
    public class AuditLogsServiceClient : ServiceClientBase
    {
        public AuditLogsModel GetAllAuditLogs(AuditLogsSearchModel AuditlogDetail)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, AuditLogsController.GetAllAuditLogs);
            // The search model is sent as the query of a GET.
            return HttpRequestHelper<AuditLogsModel, AuditLogsSearchModel>.Instance.Urlsetting(url, AuditlogDetail)
                                   .HttpMethod(HttpMethod.Get).Run();
        }

        public AuditLogModel GetAuditLogDetail(int auditlogId)
        {
            var url = new HcUriBuilder(WebConfig.ServiceRootUrl, AuditLogsController.GetAuditLogDetail);
            url.AddParameter("auditLogId", auditlogId);
            return HttpRequestHelper<AuditLogModel, object>.Instance.Urlsetting(url)
                                   .HttpMethod(HttpMethod.Get).Run();
        }


    }
}
