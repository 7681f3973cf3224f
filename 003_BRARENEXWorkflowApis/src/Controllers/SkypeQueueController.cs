/*
 * Serves HTTP endpoints under skype/queues to create, list, read, update and delete Skype response
 * queues, handing each request to the injected queue transaction. The read-details, update and
 * delete routes first look up the queue's properties and answer 404 when none are found, so later
 * transaction calls only get ids that resolved. Create, update and delete return the transaction's
 * StatusDto through Answer, which turns an error the transaction reports into the HTTP status that
 * error carries.
 */
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Skype;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Common.Logging;
using BRARENEX.Common.Constants;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [ValidateRights]
    [RoutePrefix("skype/queues")]
    public class SkypeQueueController : BaseController
    {
        readonly IUserPermissionsTransaction _userPermissionsTransaction;
        readonly IOrganizationTransaction _organizationTransaction;
        /// <summary>
        /// Every action below calls this transaction, both for existence lookups and for the
        /// changes themselves.
        /// </summary>
        readonly ISkypeQueueTransaction _skypeQueueTransaction;
        readonly ISkypeServerTransaction _skypeServerTransaction;
        readonly IServersTransaction _serversTransaction;
        readonly IServerResourcesReportTransaction _serverResourceTransaction;

        public SkypeQueueController(IServersTransaction serversTransaction, IServerResourcesReportTransaction serverResourceTransaction,
            IUserPermissionsTransaction userPermTransaction, IOrganizationTransaction orgTransaction, ISkypeQueueTransaction skypeQueueTransaction, ISkypeServerTransaction skypeServerTransaction)
        {
            _serversTransaction = serversTransaction;
            _serverResourceTransaction = serverResourceTransaction;
            _userPermissionsTransaction = userPermTransaction;
            _organizationTransaction = orgTransaction;
            _skypeQueueTransaction = skypeQueueTransaction;
            _skypeServerTransaction = skypeServerTransaction;
        }

        [ValidateModel]
        [HttpPost]
        [Route("")]
        [Audit("SkypeQueue", "AddSkypeResponseQueue", "", "input.ResponseQueueName")]
        public HttpResponseMessage AddSkypeResponseQueue(SkypeQueueDto input)
        {
            // On success this answers 201 Created with the transaction's result; if that result
            // carries an error, Answer sends the error's status instead of 201.
            var skypeQueue = _skypeQueueTransaction.AddResponseQueue(input);

            return Answer(skypeQueue, HttpStatusCode.Created);
        }

        [ValidateModel]
        [HttpGet]
        [Route("")]
        public HttpResponseMessage ListSkypeQueues([FromUri] SkypeQueueSearchDto searchDetails)
        {
            // If binding leaves the search null, an empty SkypeQueueSearchDto is passed so the
            // transaction never receives null.
            var skypeQueues = _skypeQueueTransaction.ListSkypeQueues(searchDetails ?? new SkypeQueueSearchDto());

            // The list is sent with 200 directly, not through Answer, so no error status is mapped
            // here.
            return Request.CreateResponse(HttpStatusCode.OK, skypeQueues);
        }

        [HttpGet]
        [Route("{skypeResponseQueueId:int:min(1)}", Name = "GetSkypeQueueDetails")]
        public HttpResponseMessage GetSkypeQueueDetails(int skypeResponseQueueId)
        {
            // The route constraint keeps ids below 1 from reaching this action; an id that passes
            // but has no properties answers 404 with an empty error.
            if (_skypeQueueTransaction.GetResponseQueueProperties(skypeResponseQueueId) == null)
            {
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, (HttpError)null);
            }

            return Request.CreateResponse(HttpStatusCode.OK, _skypeQueueTransaction.GetSkypeQueueDetails(skypeResponseQueueId));
        }

        [HttpDelete]
        [Route("{skypeResponseQueueId:int:min(1)}")]
        public HttpResponseMessage DeleteSkypeQueue(int skypeResponseQueueId)
        {
            if (_skypeQueueTransaction.GetResponseQueueProperties(skypeResponseQueueId) == null)
            {
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, (HttpError)null);
            }

            // The queue details are fetched to supply the queue id, name and endpoint maps that
            // the delete request needs.
            var skypeQueue = _skypeQueueTransaction.GetSkypeQueueDetails(skypeResponseQueueId);
            var status = _skypeQueueTransaction.DeleteSkypeQueue(new SkypeQueueDeleteDto
            {
                ResponseQueueId = skypeResponseQueueId,
                QueueId = skypeQueue.QueueId.ToString(),
                SkypeQueueName = skypeQueue.ResponseQueueName,
                SkypeQueueEndpointMaps = skypeQueue.SkypeQueueEndpointMaps
            });

            return Answer(status, HttpStatusCode.OK);
        }

        [HttpPut]
        [Route("{skypeResponseQueueId:int:min(1)}/properties", Name = "UpdateSkypeQueueProperties")]
        public HttpResponseMessage UpdateSkypeQueueProperties(int skypeResponseQueueId, SkypeQueueDto skypeQueueDto)
        {
            // A missing body is answered with 404, the same as an unknown queue, rather than with
            // a validation error.
            if (skypeQueueDto == null || _skypeQueueTransaction.GetResponseQueueProperties(skypeResponseQueueId) == null)
            {
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, (HttpError)null);
            }

            // The id from the route replaces any id in the body, so the update always applies to
            // the queue named in the URL.
            skypeQueueDto.ResponseQueueId = skypeResponseQueueId;

            return Answer(_skypeQueueTransaction.UpdateResponseQueueProperties(skypeQueueDto), HttpStatusCode.OK);
        }

        [HttpGet]
        [Route("{skypeResponseQueueId:int:min(1)}/properties", Name = "GetSkypeQueueProperties")]
        public HttpResponseMessage GetSkypeQueueProperties(int skypeResponseQueueId)
        {
            // One lookup both checks that the queue exists and supplies the response body.
            var skypeQueue = _skypeQueueTransaction.GetResponseQueueProperties(skypeResponseQueueId);
            if (skypeQueue == null)
            {
                return Request.CreateErrorResponse(HttpStatusCode.NotFound, (HttpError)null);
            }

            return Request.CreateResponse(HttpStatusCode.OK, skypeQueue);
        }

        /// <summary>
        /// A result the transaction refused is answered with its error's status, any other with the status given.
        /// </summary>
        private HttpResponseMessage Answer(StatusDto result, HttpStatusCode status)
        {
            // For example, a result whose Error has Status BadRequest is answered with 400 even
            // when 201 was passed; either way the whole result is the body.
            return Request.CreateResponse(result.Error != null ? result.Error.Status : status, result);
        }
    }
}
