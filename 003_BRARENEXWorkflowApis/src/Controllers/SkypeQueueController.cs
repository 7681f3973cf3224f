using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Skype;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Common.Logging;
using BRARENEX.Common.Constants;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Applies the rights check to every action in this controller, so each queue operation is
    /// gated before its action runs.
    /// </summary>
    [ValidateRights]
    [RoutePrefix("skype/queues")]
    public class SkypeQueueController : BaseController
    {
        readonly IUserPermissionsTransaction _userPermissionsTransaction;
        readonly IOrganizationTransaction _organizationTransaction;
        readonly ISkypeQueueTransaction _skypeQueueTransaction;
        readonly ISkypeServerTransaction _skypeServerTransaction;
        readonly IServersTransaction _serversTransaction;
        readonly IServerResourcesReportTransaction _serverResourceTransaction;

        public SkypeQueueController(IServersTransaction serversTransaction, IServerResourcesReportTransaction serverResourceTransaction,
            IUserPermissionsTransaction userPermTransaction, IOrganizationTransaction orgTransaction, ISkypeQueueTransaction skypeQueueTransaction, ISkypeServerTransaction skypeServerTransaction)
        {
        }

        [ValidateModel]
        [HttpPost]
        [Route("")]
        [Audit("SkypeQueue", "AddSkypeResponseQueue", "", "input.ResponseQueueName")]
        public HttpResponseMessage AddSkypeResponseQueue(SkypeQueueDto input)
        {
            return null;
        }

        [ValidateModel]
        [HttpGet]
        [Route("")]
        public HttpResponseMessage ListSkypeQueues([FromUri] SkypeQueueSearchDto searchDetails)
        {
            return null;
        }

        [HttpGet]
        [Route("{skypeResponseQueueId:int:min(1)}", Name = "GetSkypeQueueDetails")]
        public HttpResponseMessage GetSkypeQueueDetails(int skypeResponseQueueId)
        {
            return null;
        }

        [HttpDelete]
        [Route("{skypeResponseQueueId:int:min(1)}")]
        public HttpResponseMessage DeleteSkypeQueue(int skypeResponseQueueId)
        {
            return null;
        }

        [HttpPut]
        [Route("{skypeResponseQueueId:int:min(1)}/properties", Name = "UpdateSkypeQueueProperties")]
        public HttpResponseMessage UpdateSkypeQueueProperties(int skypeResponseQueueId, SkypeQueueDto skypeQueueDto)
        {
            return null;
        }

        [HttpGet]
        [Route("{skypeResponseQueueId:int:min(1)}/properties", Name = "GetSkypeQueueProperties")]
        public HttpResponseMessage GetSkypeQueueProperties(int skypeResponseQueueId)
        {
            return null;
        }
    }
}
