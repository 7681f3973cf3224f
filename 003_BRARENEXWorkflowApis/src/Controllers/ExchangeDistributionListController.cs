/*
 * Serves distribution lists under the exchange/distribution-lists prefix as a REST resource. Each
 * HTTP verb on a list or one of its sub-resources (administrators, members, accepted and rejected
 * senders, send-on-behalf users, email addresses, properties) maps to one call on the injected
 * distribution list transaction. Every action has the same shape: copy the route's list id, and
 * for some actions the caller's user id, into the request object, call the transaction, and wrap
 * its result in a 200 response. Any exception on that path is caught and turned into the response
 * by the inherited HandleException. The class-level ValidateRights attribute covers all actions,
 * and only the create and search actions also call the permission transaction themselves.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Controllers;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Common.Helpers;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Constants;


namespace BRARENEX.Workflow.Apis.Controllers
{
   /// <summary>
   /// Exchange Distribution list controller.
   /// </summary>
   [ValidateRights]  
    [RoutePrefix("exchange/distribution-lists")]
    public class ExchangeDistributionListController : BaseController
    {
        #region Fields

        /// <summary>
        /// Readonly and set once by the constructor. The create and search actions call this
        /// permission transaction before any list work, so a failing check ends the request before
        /// the list transaction is reached.
        /// </summary>
        readonly IUserPermissionsTransaction userPermissionsTransaction;
        /// <summary>
        /// All reads and changes of lists go through this transaction. The controller keeps no list
        /// state of its own, so an action's outcome depends only on its arguments, the route id and
        /// the caller identity.
        /// </summary>
        readonly IExchangeDistributionListTransaction exchangeDistributionListTransaction;
        readonly IOrganizationTransaction organizationTransaction;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor injection supplies all three transaction services. Web API can only build
        /// this controller if its dependency resolver can provide each of these types.
        /// </summary>
        public ExchangeDistributionListController(IExchangeDistributionListTransaction exchangeDistributionListTransaction, IUserPermissionsTransaction userPermTransaction,
       IOrganizationTransaction orgTransaction
                             )
        {
            // Web API creates a controller instance per request by default, so these references
            // live only as long as that request's controller.
            this.exchangeDistributionListTransaction = exchangeDistributionListTransaction;
            this.userPermissionsTransaction = userPermTransaction;
            this.organizationTransaction = orgTransaction;
        }

        #endregion

        #region Methods


        /// <summary>
        /// Adds    the   exchange Distribution list  detials.
        /// </summary>
        /// <returns>The exchange Distribution list list.</returns>
        /// <param name="input">Exchange Distribution list.</param>
        [System.Web.Http.Route("")]
        [HttpPost]
        [ValidateModel]
        [Audit("ExchangeDistributionList", "AddExchangeDistributionList", "", "input.DisplayName")]
        public HttpResponseMessage AddExchangeDistributionList(ExchangeDistributionListDto input)
        {

            // Either the success branch or the catch assigns the response, so the single return
            // below always has a value.
            HttpResponseMessage response;
            try
            {
                // The caller's numeric id comes from the authenticated principal of the request.
                // It is used for the permission check and is also stamped on the DTO handed to the
                // transaction.
                int apiUserId = RequestContext.Principal.Identity.GetUserId<int>();
                // This check runs before the add, so if it throws, the catch builds the response
                // and no list is created. It checks the organization named in the request body,
                // which ties permission to the target organization of the new list.
                userPermissionsTransaction.CheckUserPermissions(apiUserId, input.OrganizationId, EntitiesAlias.Organization);
                // This overwrites any ApiUserId the client put in the body, so the transaction
                // always receives the authenticated caller's id.
                input.ApiUserId = apiUserId;
                // The returned object must expose ExchangeDistributionListId, because the Location
                // header below is built from it.
                var list = exchangeDistributionListTransaction.AddExchangeDistributionList(input);
                response = Request.CreateResponse(HttpStatusCode.OK, list);
                // Url.Link builds an absolute URL from the route named GetExchangeDLDetails, and
                // the anonymous property name must match that template's distributionlistId
                // parameter. For example, a new list with id 42 gets a Location ending in
                // exchange/distribution-lists/42. If the link cannot be built, Url.Link yields
                // null and the Uri constructor throws. The catch then replaces the 200 response,
                // even though the add has already run.
                response.Headers.Location = new Uri(Url.Link("GetExchangeDLDetails", new { distributionlistId = list.ExchangeDistributionListId }));
            }
            catch (Exception ex)
            {
                // HandleException comes from BaseController, and every action sends every
                // exception through it. The error status and body are therefore decided there, not
                // in this controller.
                response = HandleException(ex);
            }

            return response;

        }



  /// <summary>
        /// Gets the exchange Distribution list.
        /// </summary>
        /// <returns>The all exchange Distribution list list.</returns>
        [System.Web.Http.Route("")]
        [HttpGet]
        [ValidateModel]
        public HttpResponseMessage GetAllExchangeDistributionLists([FromUri] ExchangeDistributionListSearchDto searchDto)
        {

            HttpResponseMessage response;
            try
            {
                int apiUserId = RequestContext.Principal.Identity.GetUserId<int>();
                // When no search object is bound from the query string, an empty one is used
                // instead. The permission check and the ApiUserId assignment then work on it
                // rather than dereferencing null, and OrganizationId holds its default value.
                searchDto = searchDto ?? new ExchangeDistributionListSearchDto();
                // As in the add action, the check comes before the search. It uses the
                // organization supplied in the query, so a caller filtering by an organization is
                // checked against that organization.
                userPermissionsTransaction.CheckUserPermissions(apiUserId, searchDto.OrganizationId, EntitiesAlias.Organization);
                // This is set after the check and before the search, so the transaction sees the
                // authenticated caller rather than any ApiUserId value sent in the query string.
                searchDto.ApiUserId = apiUserId;
                // The search result is returned as the transaction produced it; no paging,
                // filtering or reshaping happens in the controller.
                response = Request.CreateResponse(HttpStatusCode.OK, exchangeDistributionListTransaction.GetAllExchangeDistributionLists(searchDto));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;

        }

        /// <summary>
        /// Get the exchange distributionlists administrator list.
        /// </summary>
        /// <returns><see cref="HttpResponseMessage"/>.</returns>
        /// <param name="distributionlistsId">Distributionlists identifier.</param>
        [Audit("ExchangeDistributionList", "GetExchangeDLAdministrator", "distributionlistsId", "")]
        [HttpGet, ValidateModel, System.Web.Http.Route("{distributionlistsId:int:min(1)}/administrator")]
        public HttpResponseMessage GetExchangeListAdministrators(int distributionlistsId)
        {

            HttpResponseMessage response;
            try
            {
                // The route id is the only input. The int:min(1) constraint means a request with a
                // zero, negative or non-numeric id never matches this route, so the action only
                // sees positive integers.
                response = Request.CreateResponse(HttpStatusCode.OK, exchangeDistributionListTransaction.GetExchangeListAdministrators(distributionlistsId));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;



        }

        /// <summary>
        /// Add the exchange distributionslists admins.
        /// </summary>
        /// <returns><see cref="HttpResponseMessage"/>.</returns>
        /// <param name="adminsDto"></param>
        /// <param name="distributionlistsId">Distributionlists identifier.</param>
        [System.Web.Http.Route("{distributionlistsId:int:min(1)}/administrator")]
        [HttpPut, ValidateModel]
        [Audit("ExchangeDistributionList", "AddExchangeListAdministrators", "distributionlistsId", "")]
        public HttpResponseMessage AddExchangeListAdministrators(int distributionlistsId, ExchangeDistributionLisAdministratorsDto
                                                                    adminsDto)
        {
            HttpResponseMessage response;
            try
            {
                // The route id replaces whatever ExchangeDistributionListId the body carried, so
                // the URL alone decides which list gets the administrators. If adminsDto arrives
                // null, this assignment throws and the catch produces the response.
                adminsDto.ExchangeDistributionListId = distributionlistsId;
                // PUT on the administrator sub-resource leads to AddExchangeListAdministrators.
                // GET and DELETE share the same template, and Web API tells the three actions
                // apart only by verb.
                response = Request.CreateResponse(HttpStatusCode.OK, exchangeDistributionListTransaction.AddExchangeListAdministrators(adminsDto));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;


        }

        /// <summary>
        /// Remove the exchange distributionslists admins.
        /// </summary>
        /// <returns><see cref="HttpResponseMessage"/>.</returns>
        /// <param name="adminsDto"></param>
        /// <param name="distributionlistsId">Distributionlists identifier.</param>
        [Audit("ExchangeDistributionList", "RemoveExchangeListAdministrators", "distributionlistsId", "")]
        [System.Web.Http.Route("{distributionlistsId:int:min(1)}/administrator")]
        [HttpDelete, ValidateModel]
        public HttpResponseMessage RemoveExchangeListAdministrators(int distributionlistsId,
            [FromBody] ExchangeDistributionLisAdministratorsDto adminsDto)
        {

            HttpResponseMessage response;
            try
            {
                // The body's list id is overridden here as in the PUT, so the administrators named
                // in the body are taken off the list in the URL. [FromBody] means the DELETE
                // request must carry a body for the DTO to bind.
                adminsDto.ExchangeDistributionListId = distributionlistsId;
                response = Request.CreateResponse(HttpStatusCode.OK, exchangeDistributionListTransaction.RemoveExchangeListAdministrators(adminsDto));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;



        }

        /// <summary>
        /// Gets the exchange Distribution list details.
        /// </summary>
        /// <returns>The exchange Distribution list details.</returns>
        /// <param name="distributionlistId">Distributionlist identifier.</param>
        [System.Web.Http.Route("{distributionlistId:int:min(1)}", Name = "GetExchangeDLDetails")]
        [HttpGet]
        public HttpResponseMessage GetExchangeDLDetails(int distributionlistId)
        {

            HttpResponseMessage response;
            try
            {
                // The add action's Location header points at this action through the route name
                // GetExchangeDLDetails. Renaming that route or changing its parameter name breaks
                // those links. The transaction call here is GetExchangeDistributionListDetails.
                response = Request.CreateResponse(HttpStatusCode.OK, exchangeDistributionListTransaction.GetExchangeDistributionListDetails(distributionlistId));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;

        }


        /// <summary>
        /// Delete the exchange Distribution list.
        /// </summary>
        /// <returns>The exchange Distribution list.</returns>
        /// <param name="distributionlistId">Exchange Distribution list identifier.</param>
        [Audit("ExchangeDistributionList", "DeleteExchangeDistributionList", "distributionlistId", "")]
        [System.Web.Http.Route("{distributionlistId:int:min(1)}")]
        [HttpDelete]
        public HttpResponseMessage DeleteExchangeDistributionList(int distributionlistId)
        {

            HttpResponseMessage response;
            try
            {
                // The caller id travels as a separate argument here, because this action has no
                // DTO to carry it; the route id is the only other input.
                int apiUserId = RequestContext.Principal.Identity.GetUserId<int>();
                // On success the controller always answers 200 with the transaction's return
                // value. It has no separate not-found or no-content branch of its own.
                response = Request.CreateResponse(HttpStatusCode.OK, exchangeDistributionListTransaction.DeleteExchangeDistributionList(distributionlistId, apiUserId));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;

        }


        /// <summary>
        /// Gets the members of the exchange distributionlist.
        /// </summary>
        /// <returns>The exchange list members.</returns>
        /// <param name="distributionlistsId">Distributionlists identifier.</param>
        [System.Web.Http.Route("{distributionlistsId:int:min(1)}/members", Name = "GetExchangeListMembers")]
        [HttpGet]
        public HttpResponseMessage GetExchangeListMembers(int distributionlistsId)
        {

            HttpResponseMessage response;
            try
            {
                // This returns the transaction's member list for the route id. GET, PUT and DELETE
                // on /members share the template and differ only by verb.
                response = Request.CreateResponse(HttpStatusCode.OK, exchangeDistributionListTransaction.GetExchangeListMembers(distributionlistsId));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;

        }

        /// <summary>
        /// Update the members of the excahnge  distributionlist.
        /// </summary>
        /// <returns><see cref="HttpResponseMessage"/>.</returns>
        /// <param name="distributionlistsId">Distributionlists identifier.</param>
        /// <param name="membersDto"></param>
        [Audit("ExchangeDistributionList", "UpdateExchangeListMembers", "distributionlistsId", "")]
        [System.Web.Http.Route("{distributionlistsId:int:min(1)}/members")]
        [HttpPut, ValidateModel]
        public HttpResponseMessage UpdateExchangeListMembers(int distributionlistsId, ExchangeDistributionListMembersDto membersDto)
        {

            HttpResponseMessage response;
            try
            {
                // The PUT on /members hands the body's members to AddExchangeDLMembers after the
                // body's list id has been replaced by the route id.
                membersDto.ExchangeDistributionListId = distributionlistsId;
                response = Request.CreateResponse(HttpStatusCode.OK, exchangeDistributionListTransaction.AddExchangeDLMembers(membersDto));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;

        }

        /// <summary>
        /// Removes the  members of the exchange distribution list.
        /// </summary>
        /// <returns><see cref="HttpResponseMessage"/>.</returns>
        /// <param name="distributionlistsId">Distributionlists identifier.</param>
        /// <param name="listDet"></param>
        [HttpDelete, ValidateModel]
        [Audit("ExchangeDistributionList", "RemoveListExchangeListMembers", "distributionlistsId", "")]
        [System.Web.Http.Route("{distributionlistsId:int:min(1)}/members")]
        public HttpResponseMessage RemoveListExchangeListMembers(int distributionlistsId,
                                                                    [FromBody] ExchangeRecipientListDto listDet)
        {

            HttpResponseMessage response;
            try
            {
                // Member removal uses ExchangeRecipientListDto rather than the members DTO from
                // the PUT. Its list id field is ListId, not ExchangeDistributionListId, so the
                // route id must go into ListId for the transaction to act on the list in the URL.
                listDet.ListId = distributionlistsId;
                response = Request.CreateResponse(HttpStatusCode.OK, exchangeDistributionListTransaction.RemoveExchangeListMembers(listDet));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;
        }


        /// <summary>
        /// Gets the distribution list accepted senders.
        /// </summary>
        /// <returns><see cref="HttpResponseMessage"/>.</returns>
        /// <param name="distributionlistsId">Distributionlists identifier.</param>
        [HttpGet, ValidateModel]
        [System.Web.Http.Route("{distributionlistsId:int:min(1)}/accepted-senders")]
        public HttpResponseMessage GetListAcceptedSenders(int distributionlistsId)
        {

            HttpResponseMessage response;
            try
            {
                // Accepted senders are read by route id alone. The same template takes PUT to add
                // senders and DELETE to remove them.
                response = Request.CreateResponse(HttpStatusCode.OK, exchangeDistributionListTransaction.GetListAcceptedSenders(distributionlistsId));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;
        }

        /// <summary>
        /// Add the  distribution list accepted senders.
        /// </summary>
        /// <returns><see cref="HttpResponseMessage"/>.</returns>
        /// <param name="distributionlistsId">Distributionlists identifier.</param>
        /// <param name="listDet"></param>
        [HttpPut, ValidateModel]
        [System.Web.Http.Route("{distributionlistsId:int:min(1)}/accepted-senders")]
        [Audit("ExchangeDistributionList", "AddListAcceptedSenders", "distributionlistsId", "")]
        public HttpResponseMessage AddListAcceptedSenders(int distributionlistsId,
                                                                    ExchangeRecipientListDto listDet)
        {

            HttpResponseMessage response;
            try
            {
                // The same ExchangeRecipientListDto and ListId override serve member removal and
                // the add and remove actions for accepted senders, rejected senders and
                // send-on-behalf users. A change to that DTO's shape affects all of these
                // endpoints together.
                listDet.ListId = distributionlistsId;
                response = Request.CreateResponse(HttpStatusCode.OK, exchangeDistributionListTransaction.AddListAcceptedSenders(listDet));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;

        }

        /// <summary>
        /// Removes the  distribution list accepted senders.
        /// </summary>
        /// <returns><see cref="HttpResponseMessage"/>.</returns>
        /// <param name="distributionlistsId">Distributionlists identifier.</param>
        /// <param name="listDet"></param>
        [Audit("ExchangeDistributionList", "RemoveListAcceptedSenders", "distributionlistsId", "")]
        [HttpDelete, ValidateModel]
        [System.Web.Http.Route("{distributionlistsId:int:min(1)}/accepted-senders")]
        public HttpResponseMessage RemoveListAcceptedSenders(int distributionlistsId,
                                                                    [FromBody] ExchangeRecipientListDto listDet)
        {

            HttpResponseMessage response;
            try
            {
                // The DELETE reads the senders to remove from the request body and points them at
                // the route's list through ListId.
                listDet.ListId = distributionlistsId;
                response = Request.CreateResponse(HttpStatusCode.OK, exchangeDistributionListTransaction.RemoveListAcceptedSenders(listDet));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;

        }


        /// <summary>
        /// Gets the exchange distributionlist rejected senders.
        /// </summary>
        /// <returns><see cref="HttpResponseMessage"/>.</returns>
        /// <param name="distributionlistsId">Distributionlists identifier.</param>
        [System.Web.Http.Route("{distributionlistsId:int:min(1)}/rejected-senders")]
        [HttpGet]
        public HttpResponseMessage GetListRejectedSenders(int distributionlistsId)
        {
            HttpResponseMessage response;
            try
            {
                // Rejected senders are read by route id with no DTO, matching the accepted-senders
                // read but calling GetListRejectedSenders.
                response = Request.CreateResponse(HttpStatusCode.OK, exchangeDistributionListTransaction.GetListRejectedSenders(distributionlistsId));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;
        }

        /// <summary>
        /// Add the  exchange distributionlist rejected senders.
        /// </summary>
        /// <returns><see cref="HttpResponseMessage"/>.</returns>
        /// <param name="distributionlistsId">Distributionlists identifier.</param>
        /// <param name="listDet"></param>
        [System.Web.Http.Route("{distributionlistsId:int:min(1)}/rejected-senders")]
        [HttpPut, ValidateModel]
        [Audit("ExchangeDistributionList", "AddListRejectedSenders", "distributionlistsId", "")]
        public HttpResponseMessage AddListRejectedSenders(int distributionlistsId,
                                                                    ExchangeRecipientListDto listDet)
        {

            HttpResponseMessage response;
            try
            {
                // The route id goes into ListId before AddListRejectedSenders, so the body's
                // recipients are added to the rejected senders of the list in the URL.
                listDet.ListId = distributionlistsId;
                response = Request.CreateResponse(HttpStatusCode.OK, exchangeDistributionListTransaction.AddListRejectedSenders(listDet));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;

        }

        /// <summary>
        /// removes the  exchange distribution list rejected senders.
        /// </summary>
        /// <returns><see cref="HttpResponseMessage"/>.</returns>
        /// <param name="distributionlistsId">Distributionlists identifier.</param>
        /// <param name="listDet"></param>
        [Audit("ExchangeDistributionList", "RemoveListRejectedSenders", "distributionlistsId", "")]
        [System.Web.Http.Route("{distributionlistsId:int:min(1)}/rejected-senders")]
        [HttpDelete, ValidateModel]
        public HttpResponseMessage RemoveListRejectedSenders(int distributionlistsId,
                                                                    [FromBody] ExchangeRecipientListDto listDet)
        {

            HttpResponseMessage response;
            try
            {
                // Removal mirrors the add: same DTO, same ListId override, with
                // RemoveListRejectedSenders as the transaction call.
                listDet.ListId = distributionlistsId;
                response = Request.CreateResponse(HttpStatusCode.OK, exchangeDistributionListTransaction.RemoveListRejectedSenders(listDet));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;
        }

        /// <summary>
        /// Gets the exchange distributionlist send-on behalf users.
        /// </summary>
        /// <returns><see cref="HttpResponseMessage"/>.</returns>
        /// <param name="distributionlistsId">Distributionlists identifier.</param>
        [HttpGet, ValidateModel]
        [System.Web.Http.Route("{distributionlistsId:int:min(1)}/send-on-behalf")]
        public HttpResponseMessage GetListSendOnBehalfUsers(int distributionlistsId)
        {

            HttpResponseMessage response;
            try
            {
                // The transaction method here is GetListsSendOnBehalfUsers, with a plural "Lists".
                // It differs from the action's own name, which matters when tracing the call.
                response = Request.CreateResponse(HttpStatusCode.OK, exchangeDistributionListTransaction.GetListsSendOnBehalfUsers(distributionlistsId));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;
        }


        /// <summary>
        /// Add the  exchange distributionlist send-on behalf users.
        /// </summary>
        /// <returns><see cref="HttpResponseMessage"/>.</returns>
        /// <param name="distributionlistsId">Distributionlists identifier.</param>
        /// <param name="listDet"></param>
        [System.Web.Http.Route("{distributionlistsId:int:min(1)}/send-on-behalf")]
        [HttpPut, ValidateModel]
        [Audit("ExchangeDistributionList", "AddListSendOnBehalfUsers", "distributionlistsId", "")]
        public HttpResponseMessage AddListSendOnBehalfUsers(int distributionlistsId,
                                                                    ExchangeRecipientListDto listDet)
        {

            HttpResponseMessage response;
            try
            {
                // The send-on-behalf users in the body are tied to the URL's list through ListId
                // before AddListSendOnBehalfUsers is called.
                listDet.ListId = distributionlistsId;
                response = Request.CreateResponse(HttpStatusCode.OK, exchangeDistributionListTransaction.AddListSendOnBehalfUsers(listDet));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response; 

        }

        /// <summary>
        /// Removes the  exchanged distributionlist  send-on behalf users.
        /// </summary>
        /// <returns><see cref="HttpResponseMessage"/>.</returns>
        /// <param name="distributionlistsId">Distributionlists identifier.</param>
        /// <param name="listDet"></param>
        [Audit("ExchangeDistributionList", "RemoveListSendOnBehalfUsers", "distributionlistsId", "")]
        [System.Web.Http.Route("{distributionlistsId:int:min(1)}/send-on-behalf")]
        [HttpDelete, ValidateModel]
        public HttpResponseMessage RemoveListSendOnBehalfUsers(int distributionlistsId,
                                                                    [FromBody] ExchangeRecipientListDto listDet)
        {

            HttpResponseMessage response;
            try
            {
                // As with the other body-bound removals, the DELETE must carry the users in its
                // body, and ListId is taken from the route.
                listDet.ListId = distributionlistsId;
                response = Request.CreateResponse(HttpStatusCode.OK, exchangeDistributionListTransaction.RemoveListSendOnBehalfUsers(listDet));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;

        }


        /// <summary>
        /// gets the distribution list email addresses.
        /// </summary>
        /// <returns><see cref="HttpResponseMessage"/>.</returns>
        /// <param name="distributionlistsId">Distributionlists identifier.</param>
        [System.Web.Http.Route("{distributionlistsId:int:min(1)}/email-addresses")]
        [HttpGet, ValidateModel]
        public HttpResponseMessage GetListEmailAddresses(int distributionlistsId)
        {

            HttpResponseMessage response;
            try
            {
                // The /email-addresses template takes four verbs: GET to read, POST to add, DELETE
                // to remove and PUT to set the primary address.
                response = Request.CreateResponse(HttpStatusCode.OK, exchangeDistributionListTransaction.GetListEmailAddresses(distributionlistsId));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;
        }


        /// <summary>
        /// Add the email address to the exchange distribution list.
        /// </summary>
        /// <returns><see cref="HttpResponseMessage"/>.</returns>
        /// <param name="distributionlistsId">Distributionlists identifier.</param>
        /// <param name="listDet"></param>
        [HttpPost, ValidateModel]
        [Audit("ExchangeDistributionList", "AddListEmailAddress", "distributionlistsId", "")]
        [System.Web.Http.Route("{distributionlistsId:int:min(1)}/email-addresses")]
        public HttpResponseMessage AddListEmailAddress(int distributionlistsId,
                                                                    AddRecipientEmailAddressDto listDet)
        {

            HttpResponseMessage response;
            try
            {
                // The email address DTOs carry the list id as RecipientId, not ListId, and the
                // route id is copied there. This is the only POST under a list id: adding an
                // address creates a new entry, while PUT on the same route changes which address
                // is primary.
                listDet.RecipientId = distributionlistsId;
                response = Request.CreateResponse(HttpStatusCode.OK, exchangeDistributionListTransaction.AddListEmailAddress(listDet));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;

        }

        /// <summary>
        /// Deletes the exchange distributionlist email address.
        /// </summary>
        /// <returns><see cref="HttpResponseMessage"/>.</returns>
        /// <param name="distributionlistsId">Distributionlists identifier.</param>
        /// <param name="listDet"></param>
        [Audit("ExchangeDistributionList", "DeleteListEmailAddress", "distributionlistsId", "")]
        [System.Web.Http.Route("{distributionlistsId:int:min(1)}/email-addresses")]
        [HttpDelete, ValidateModel]
        public HttpResponseMessage DeleteListEmailAddress(int distributionlistsId,
                                                                   [FromUri] DeleteRecipientEmailAddressDto listDet)
        {

            HttpResponseMessage response;
            try
            {
                // Unlike the other removals, this DTO binds from the query string because of
                // [FromUri]. Clients must send the address fields as query parameters, and
                // RecipientId is then replaced by the route id.
                listDet.RecipientId = distributionlistsId;
                response = Request.CreateResponse(HttpStatusCode.OK, exchangeDistributionListTransaction.DeleteListEmailAddress(listDet));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;
        }


        /// <summary>
        /// Sets the exchange distributionlist primary email address.
        /// </summary>
        /// <returns><see cref="HttpResponseMessage"/>.</returns>
        /// <param name="distributionlistsId">Distributionlists identifier.</param>
        /// <param name="listDet"></param>
        [HttpPut, Audit("ExchangeDistributionList", "SetListPrimaryEmailAddress", "distributionlistsId", "")]
        [System.Web.Http.Route("{distributionlistsId:int:min(1)}/email-addresses")]
        [ValidateModel]
        public HttpResponseMessage SetListPrimaryEmailAddress(int distributionlistsId,
                                                                    SetRecipientPrimaryEmailAddressDto listDet)
        {

            HttpResponseMessage response;
            try
            {
                // Setting the primary address is one of three per-list actions that pass the
                // caller id to the transaction. The other two are the delete and the properties
                // update.
                int apiUserId = RequestContext.Principal.Identity.GetUserId<int>();
                // The route id goes into RecipientId, as for adding and deleting addresses, and
                // the body's value is discarded.
                listDet.RecipientId = distributionlistsId;
                listDet.ApiUserId = apiUserId;
                response = Request.CreateResponse(HttpStatusCode.OK, exchangeDistributionListTransaction.SetListPrimaryEmailAddress(listDet));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;

        }

        /// <summary>
        /// gets the exchange list properties.
        /// </summary>
        /// <returns><see cref="HttpResponseMessage"/>.</returns>
        /// <param name="distributionlistsId">Distributionlists identifier.</param>
        [HttpGet, ValidateModel]
        [System.Web.Http.Route("{distributionlistsId:int:min(1)}/properties")]
        public HttpResponseMessage GetListProperties(int distributionlistsId)
        {

            HttpResponseMessage response;
            try
            {
                // GET on /properties is served by GetListSettings, and PUT on the same route by
                // UpdateListSettings. The properties resource and the settings calls are the same
                // thing under two names.
                response = Request.CreateResponse(HttpStatusCode.OK, exchangeDistributionListTransaction.GetListSettings(distributionlistsId));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;

        }

        /// <summary>
        /// Updates the exchange distributionlist advance properties.
        /// </summary>
        /// <returns><see cref="HttpResponseMessage"/>.</returns>
        /// <param name="distributionlistsId">Distributionlists identifier.</param>
        /// <param name="listDet"></param>
        [Audit("ExchangeDistributionList", "UpdateListSettings", "distributionlistsId", "")]
        [HttpPut]
        [System.Web.Http.Route("{distributionlistsId:int:min(1)}/properties")]
        [ValidateModel]
        public HttpResponseMessage UpdateListSettings(int distributionlistsId,
                                                                  ExchangeDistributionListAdvancePropertiesDto listDet)
        {

            HttpResponseMessage response;
            try
            {
                // The caller id is read first so that it and the route id can both be written onto
                // the body's DTO before the update.
                int apiUserId = RequestContext.Principal.Identity.GetUserId<int>();
                listDet.ExchangeDistributionListId = distributionlistsId;
                // After these two assignments the body's ExchangeDistributionListId and ApiUserId
                // are ignored. The URL picks the list, and the authenticated principal picks the
                // acting user.
                listDet.ApiUserId = apiUserId;
                response = Request.CreateResponse(HttpStatusCode.OK, exchangeDistributionListTransaction.UpdateListSettings(listDet));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;

        }

        /// <summary>
        /// Gets the exchange lists by administrator.
        /// </summary>
        /// <returns>The exchange lists by administrator.</returns>
        /// <param name="administratorDto"></param>
        [System.Web.Http.Route("by-administrator")]
        [HttpGet, ValidateModel]
        [Audit("ExchangeDistributionList", "GetExchangeListsByAdministrator", "", "")]
        public HttpResponseMessage GetExchangeListsByAdministrator([FromUri] GetExchangeDistributionListByAdministratorDto administratorDto)
        {
            HttpResponseMessage response;
            try
            {
                // The query-string DTO goes to the transaction unchanged, with no route id or
                // caller id added, so the administrator to search for comes entirely from the
                // query. The literal by-administrator segment cannot be taken for a list id,
                // because the list-id routes require an integer.
                response = Request.CreateResponse(HttpStatusCode.OK, exchangeDistributionListTransaction.GetExchangeListsByAdministrator(administratorDto));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;

        }


        /// <summary>
        /// Determines whether is user distribution list member.
        /// </summary>
        /// <returns>The is user distribution list member.</returns>
        /// <param name="distributionlistsId">Distributionlists identifier.</param>
        /// <param name="memberDto"></param>
        [System.Web.Http.Route("{distributionlistsId:int:min(1)}/is-member")]
        [HttpGet, ValidateModel]
        [Audit("ExchangeDistributionList", "GetExchangeListsByAdministrator", "distributionlistsId", "")]
        public HttpResponseMessage IsUserDistributionListMember(int distributionlistsId,
                                                                [FromUri] IsUserListMemberDto memberDto)
        {

            HttpResponseMessage response;
            try
            {
                // Here the list id goes into DistributionListId, yet another field name for the
                // same value. The user to test comes from the query string through [FromUri].
                // Whatever the transaction returns for the membership test is sent back with 200;
                // the controller does not turn a negative answer into a different status code.
                memberDto.DistributionListId = distributionlistsId;
                response = Request.CreateResponse(HttpStatusCode.OK, exchangeDistributionListTransaction.IsUserDistributionListMember(memberDto));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;

        }

        #endregion
    }
}
