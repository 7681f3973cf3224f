/*
 * Manages exchange triggers: listing, creating, updating, fetching and deleting them, plus
 * read-only lookups of trigger entities and of the tags and actions that belong to one entity.
 * Every action calls the injected triggers transaction and builds its response directly with
 * Request.CreateResponse. Writes stamp the authenticated caller's ApiUserId onto the input. Route
 * ids override any id carried in the body or query, so the URL decides which record is touched.
 */
using System.Net;
using System.Net.Http;
using System.Web.Http;
using AutoMapper;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Trigges;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("exchange/triggers")]
    [ValidateRights]
    public class TriggersController : BaseController
    {

        #region Inject Dependency Classes

        private readonly ITriggersTransaction _triggersTransaction;
        private readonly IUserPermissionsTransaction _userPermTransaction;

        #endregion Inject Dependency Classes


        #region Constructors

        public TriggersController(ITriggersTransaction triggersTransaction, IUserPermissionsTransaction userPermTransaction)
        {
            _triggersTransaction = triggersTransaction;
            _userPermTransaction = userPermTransaction;
        }

        #endregion Constructors



        /// <summary>
        /// Get all trigger
        /// </summary>
        /// <returns>List of all trigger</returns>
        [Route("")]
        [HttpGet]
        public HttpResponseMessage GetAllTriggers([FromUri] TriggerSearchDto searchDto)
        {
            // The search object goes to the transaction as bound, and the result is returned with
            // 200.
            return Request.CreateResponse(HttpStatusCode.OK, _triggersTransaction.GetAllTriggers(searchDto));
        }



        /// <summary>
        /// Add new Trigger 
        /// </summary>
        /// <param name="input">Trigger data object</param>
        /// <returns></returns>
        [HttpPost]
        [Route("")]
        [ValidateModel]
        [Audit("Triggers", "AddTrigger", "input.TriggerName", "")]
        public HttpResponseMessage AddTrigger(TriggerDto input)
        {
            input.ApiUserId = ApiUserId;
            var result = _triggersTransaction.AddTrigger(input);
            // Returns 201 Created on success and 400 otherwise. The result object is the body in
            // both cases, so a failed call returns the same response shape as a successful one.
            return Request.CreateResponse(result.IsSuccess ? HttpStatusCode.Created : HttpStatusCode.BadRequest, result);
        }


        /// <summary>
        /// Update trigger data form
        /// </summary>
        /// <param name="triggerId">Id of a trigger</param>
        /// <param name="input">Trigger data object</param>
        /// <returns></returns>
        [HttpPut]
        [Route("{triggerId:int:min(1)}")]
        [ValidateModel]
        [Audit("Triggers", "UpdateTrigger", "input.TriggerId", "")]
        public HttpResponseMessage UpdateTrigger(int triggerId, TriggerDto input)
        {
            // The route id wins over the body. A PUT to exchange/triggers/7 with TriggerId 9 in
            // the body updates trigger 7. ApiUserId is likewise taken from the caller, not from
            // the body.
            input.TriggerId = triggerId;
            input.ApiUserId = ApiUserId;
            var result = _triggersTransaction.UpdateTrigger(input);
            return Request.CreateResponse(result.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.BadRequest, result);
        }



        [Route("{triggerId:int:min(1)}", Name = "GetTriggerDetails")]
        [HttpGet]
        public HttpResponseMessage GetTriggerDetails(int triggerId)
        {
            var trigger = _triggersTransaction.GetTriggerDetails(triggerId);
            // A missing trigger gives a bare 404 with no body, unlike the 400 and 404 responses
            // elsewhere in this controller, which carry the result object.
            return trigger == null ? Request.CreateResponse(HttpStatusCode.NotFound) : Request.CreateResponse(HttpStatusCode.OK, trigger);
        }


        [Route("{triggerId:int:min(1)}")]
        [HttpDelete]
        [Audit("Triggers", "DeleteTrigger", "triggerId", "")]
        public HttpResponseMessage DeleteTrigger(int triggerId)
        {
            // The delete is scoped by both the trigger id and the caller. Every failure, whatever
            // its cause, is answered 404.
            var result = _triggersTransaction.DeleteTrigger(triggerId, ApiUserId);
            return Request.CreateResponse(result.IsSuccess ? HttpStatusCode.OK : HttpStatusCode.NotFound, result);
        }

        [HttpGet]
        [Route("entities")]
        public HttpResponseMessage GetAllTriggerEntities()
        {
            return Request.CreateResponse(HttpStatusCode.OK, _triggersTransaction.GetAllTriggerEntities());
        }

        [HttpGet]
        [Route("tags/{triggerEntityId:int:min(1)}")]
        public HttpResponseMessage GetTriggerTags(int triggerEntityId, [FromUri] TriggerTagsSearchDto searchDto)
        {
            // A null query binding is replaced by an empty filter, and the entity id from the path
            // then overrides any TriggerEntityId in the query string. For example,
            // tags/3?TriggerEntityId=5 searches entity 3.
            searchDto = searchDto ?? new TriggerTagsSearchDto();
            searchDto.TriggerEntityId = triggerEntityId;
            return Request.CreateResponse(HttpStatusCode.OK, _triggersTransaction.GetAllTriggerTags(searchDto));
        }

        [HttpGet]
        [Route("actions/{triggerEntityId:int:min(1)}")]
        public HttpResponseMessage GetTriggerActions(int triggerEntityId, [FromUri] TriggerSearchDto searchDto)
        {
            // Works the same way as the tags lookup, but reuses TriggerSearchDto as the filter for
            // the actions of entity triggerEntityId.
            searchDto = searchDto ?? new TriggerSearchDto();
            searchDto.TriggerEntityId = triggerEntityId;
            return Request.CreateResponse(HttpStatusCode.OK, _triggersTransaction.GetAllTriggerActions(searchDto));
        }


    }
}
