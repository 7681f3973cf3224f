/*
 * Exposes HTTP endpoints under exchange/mail-contacts to create, list, read, update and delete
 * mail contacts, and to manage each contact's accepted senders, rejected senders, email addresses
 * and general and advanced properties. Every action reads the caller's integer id from the request
 * principal and runs permission checks through the user-permissions transaction before it calls
 * the mail-contact transaction. Where a request body describes an existing contact, the action
 * overwrites the body's id with the route id, so the contact that was checked is the one that gets
 * changed. Write actions pass the transaction result through Succeeded and reply with a
 * ServiceMessage, and read actions return the transaction's DTO. Exceptions inside an action go to
 * HandleException from the base controller, and the controller holds no state beyond its three
 * injected transaction services.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Constants;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /*Exchange  Mail Contact*/
    [RoutePrefix("exchange/mail-contacts")]
    [ValidateRights]
    public class ExchangeMailContactController : BaseController
    {
        /// <summary>
        /// Transaction services supplied through the constructor. They are read-only, so every
        /// request on this controller instance uses the same three services.
        /// </summary>
        private readonly IExchangeMailContactTransaction _exchangeMailContactTransaction;
        private readonly IUserPermissionsTransaction _userPermissionsTransaction;
        private readonly IOrganizationTransaction _organizationTransaction;

        /// <summary>
        /// Takes the mail-contact, user-permission and organization transactions from the caller,
        /// which is normally the dependency resolver, and stores them unchanged.
        /// </summary>
        public ExchangeMailContactController(IExchangeMailContactTransaction exchangeMailContactTransaction,
            IUserPermissionsTransaction userPermTransaction, IOrganizationTransaction orgTransaction)
        {
            _exchangeMailContactTransaction = exchangeMailContactTransaction;
            _userPermissionsTransaction = userPermTransaction;
            _organizationTransaction = orgTransaction;
        }

        /// <summary>
        /// Creates a mail contact from the posted DTO after the permission checks pass. It returns
        /// a success message plus a Location header that points to the details route for the new
        /// id.
        /// </summary>
        [HttpPost]
        [Route("")]
        [ValidateModel]
        [Audit("ExchangeMailContact", "AddExchangeMailContact", "", "input.DisplayName")]
        public HttpResponseMessage AddExchangeMailContact(ExchangeMailContactDto input)
        {
            HttpResponseMessage response = new HttpResponseMessage();

            try
            {
                // The caller's id comes from the authenticated principal, not from the body. A
                // client therefore cannot run the permission checks under another user's id.
                int apiUserId = RequestContext.Principal.Identity.GetUserId<int>();

                //check logged in user is having permissions for executing method
                _userPermissionsTransaction.CheckUserPermissions(apiUserId, input.ParentEntityCode);

                // An organization parent gets a second check, this time against the specific
                // ParentEntityId. The first check covers only the entity type. For example,
                // ParentEntityCode Organization with ParentEntityId 7 is checked first for the
                // Organization entity code and then for organization 7.
                if (input.ParentEntityCode == EntitiesAlias.Organization)
                {
                    _userPermissionsTransaction.CheckUserPermissions(apiUserId, input.ParentEntityId, EntitiesAlias.Organization);
                }

                //Primary Key
                input.ExchangeMailContactId = 0;
                // The creator is stamped from the principal, so any ApiUserId sent in the body is
                // discarded before the transaction sees the input.
                input.ApiUserId = apiUserId;
                // The new contact's id is read from the value that Succeeded returns for the add
                // call. This id feeds the Location header below.
                int exchangeMailContactId = Succeeded(_exchangeMailContactTransaction.AddExchangeMailContact(input)).ExchangeMailContactId;

                //Standard API Response Section - Standard response types are in this section
                ServiceMessage successResponse = new ServiceMessage
                {
                    Code = ResponseCodes.SuccessCode,
                    Message = ResponseCodes.AddedSuccessMessage
                };
                // The response body is the standard success message, not the created DTO. Clients
                // get the new resource's address only from the Location header.
                response = Request.CreateResponse(HttpStatusCode.OK, successResponse);
                // Url.Link builds an absolute URL from the named route on
                // GetExchangeMailContactDetails. For example, new id 42 gives a link ending in
                // exchange/mail-contacts/42. Renaming that route or its mailContactId parameter
                // breaks this line.
                response.Headers.Location = new Uri(Url.Link("GetExchangeMailContactDetails", new { mailContactId = exchangeMailContactId }));
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;
        }

        /// <summary>
        /// Lists mail contacts that match the query-string search DTO. When a page is requested,
        /// the action echoes the paging and sort settings back in the result.
        /// </summary>
        [HttpGet]
        [Route("")]
        [ValidateModel]
        public HttpResponseMessage GetAllExchangeMailContacts([FromUri]ExchangeMailContactSearchDto searchDto)
        {
            HttpResponseMessage response;
            try
            {
                long totalCount;
                // Only the entity-type permission is checked here. No single contact id exists at
                // this point, so no per-record check is made.
                int apiUserId = RequestContext.Principal.Identity.GetUserId<int>();

                //check logged in user is having permissions for executing method
                _userPermissionsTransaction.CheckUserPermissions(apiUserId, searchDto.ParentEntityCode);


                // A nonzero ConditionalApiUserId from the query takes the place of the caller's
                // id. For example, a value of 0 keeps apiUserId, while 15 yields 15.
                int userId = searchDto.ConditionalApiUserId != 0 ? searchDto.ConditionalApiUserId : apiUserId;

                // The whole search DTO is passed to the transaction, which applies the filtering,
                // paging and sorting and reports TotalRecords.
                ExchangeMailContactsDto exchangeMailContacts =
                    _exchangeMailContactTransaction.GetAllExchangeMailContacts(searchDto);
                totalCount = exchangeMailContacts.TotalRecords;


                // Paging metadata is filled in only when CurrentPage is nonzero. With CurrentPage
                // 0 the result keeps whatever Page, PageSize and ordering values the transaction
                // set.
                if (searchDto.CurrentPage != 0)
                {
                    // The total read into the long is written back as an int. For example,
                    // CurrentPage 2, PageSize 25 and SortBy DisplayName come back as Page 2,
                    // PageSize 25 and OrderBy DisplayName, together with the total record count.
                    exchangeMailContacts.TotalRecords = (int)totalCount;
                    exchangeMailContacts.Page = searchDto.CurrentPage;
                    exchangeMailContacts.PageSize = searchDto.PageSize;
                    exchangeMailContacts.OrderBy = searchDto.SortBy;
                    exchangeMailContacts.OrderByDirection = searchDto.SortOrder;
                }

                response = Request.CreateResponse(HttpStatusCode.OK, exchangeMailContacts);

            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;
        }

        /// <summary>
        /// Returns one contact's details. The route constraint min(1) rejects ids below 1 before
        /// the action runs, and the route name is what AddExchangeMailContact uses to build its
        /// Location header.
        /// </summary>
        [HttpGet]
        [Route("{mailContactId:int:min(1)}", Name = "GetExchangeMailContactDetails")]
        public HttpResponseMessage GetExchangeMailContactDetails(int mailContactId)
        {
            HttpResponseMessage response;
            try
            {
                int apiUserId = RequestContext.Principal.Identity.GetUserId<int>();
                // ConditionalApiUser is given the caller, the contact id and the entity alias. It
                // runs before the per-record permission check.
                int userId = _userPermissionsTransaction.ConditionalApiUser(apiUserId, mailContactId,
                    EntitiesAlias.ExchangeMailContact);

                //check logged in user is having permissions for executing method
                _userPermissionsTransaction.CheckUserPermissions(apiUserId, mailContactId, EntitiesAlias.ExchangeMailContact);


                // The details are fetched only after the permission call returns. A check that
                // throws therefore stops the read and sends control to the catch.
                ExchangeMailContactDto exchangeMailContacts =
                    _exchangeMailContactTransaction.GetExchangeMailContactDetails(mailContactId);

                response = Request.CreateResponse(HttpStatusCode.OK, exchangeMailContacts);

            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;
        }

        /// <summary>
        /// Returns the list of senders accepted for this contact as a recipient-list DTO.
        /// </summary>
        [HttpGet]
        [Route("{mailContactId:int:min(1)}/accepted-senders")]
        [ValidateModel]
        public HttpResponseMessage GetMailContactAcceptedSenders(int mailContactId)
        {
            HttpResponseMessage response = new HttpResponseMessage();
            try
            {
                int apiUserId = RequestContext.Principal.Identity.GetUserId<int>();
                int userId = _userPermissionsTransaction.ConditionalApiUser(apiUserId, mailContactId,
                    EntitiesAlias.ExchangeMailContact);

                //check logged in user is having permissions for executing method
                _userPermissionsTransaction.CheckUserPermissions(apiUserId, mailContactId, EntitiesAlias.ExchangeMailContact);

                // The route id alone selects the contact, and no body is read for this GET.
                ExchangeRecipientListDto acceptedSenders =
                    _exchangeMailContactTransaction.GetMailContactAcceptedSenders(mailContactId);

                response = Request.CreateResponse(HttpStatusCode.OK, acceptedSenders);
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;
        }

        /// <summary>
        /// Adds senders to the contact's accepted list through PUT. The route id identifies the
        /// contact and the body supplies the senders.
        /// </summary>
        [HttpPut]
        [Route("{mailContactId:int:min(1)}/accepted-senders")]
        [ValidateModel]
        [Audit("ExchangeMailContact", "AddMailContactAcceptedSenders", "mailContactId", "")]
        public HttpResponseMessage AddMailContactAcceptedSenders(int mailContactId, ExchangeRecipientListDto contactDet)
        {
            HttpResponseMessage response = new HttpResponseMessage();
            try
            {
                int apiUserId = RequestContext.Principal.Identity.GetUserId<int>();
                int userId = _userPermissionsTransaction.ConditionalApiUser(apiUserId, mailContactId,
                    EntitiesAlias.ExchangeMailContact);

                //check logged in user is having permissions for executing method
                _userPermissionsTransaction.CheckUserPermissions(apiUserId, mailContactId, EntitiesAlias.ExchangeMailContact);

                // The route id replaces any RecipientId in the body, so the permission check and
                // the update refer to the same contact.
                contactDet.RecipientId = mailContactId;
                StatusDto acceptedSenders =
                    Succeeded(_exchangeMailContactTransaction.AddContactAcceptedSenders(contactDet));

                response = Request.CreateResponse(HttpStatusCode.OK, acceptedSenders);

                //Standard API Response Section - Standard response types are in this section
                ServiceMessage successResponse = new ServiceMessage
                {
                    Code = ResponseCodes.SuccessCode,
                    Message = ResponseCodes.AddedSuccessMessage
                };
                // This replaces the response created from the StatusDto, so the client receives
                // the standard added-success message.
                response = Request.CreateResponse(HttpStatusCode.OK, successResponse);
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;
        }

        /// <summary>
        /// Removes senders from the contact's accepted list. The sender list is read from the body
        /// of the DELETE request, as FromBody requires.
        /// </summary>
        [HttpDelete]
        [Route("{mailContactId:int:min(1)}/accepted-senders")]
        [ValidateModel]
        [Audit("ExchangeMailContact", "RemoveMailContactAcceptedSenders", "mailContactId", "")]
        public HttpResponseMessage RemoveMailContactAcceptedSenders(int mailContactId, [FromBody] ExchangeRecipientListDto contactDet)
        {
            HttpResponseMessage response = new HttpResponseMessage();
            try
            {
                int apiUserId = RequestContext.Principal.Identity.GetUserId<int>();
                int userId = _userPermissionsTransaction.ConditionalApiUser(apiUserId, mailContactId,
                    EntitiesAlias.ExchangeMailContact);

                //check logged in user is having permissions for executing method
                _userPermissionsTransaction.CheckUserPermissions(apiUserId, mailContactId, EntitiesAlias.ExchangeMailContact);

                // The recipient is pinned to the checked route id before removal, so senders
                // cannot be removed from another contact named in the body.
                contactDet.RecipientId = mailContactId;
                StatusDto unMappedSenders =
                    Succeeded(_exchangeMailContactTransaction.RemoveContactAcceptedSenders(contactDet));

                response = Request.CreateResponse(HttpStatusCode.OK, unMappedSenders);

                //Standard API Response Section - Standard response types are in this section
                ServiceMessage successResponse = new ServiceMessage
                {
                    Code = ResponseCodes.SuccessCode,
                    Message = ResponseCodes.UpdatedSuccessMessage
                };
                // The reply uses the updated-success message, not the added one, because removal
                // is reported as an update.
                response = Request.CreateResponse(HttpStatusCode.OK, successResponse);
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;
        }

        /// <summary>
        /// Returns the contact's rejected-sender list. Unlike the other reads, this GET carries an
        /// Audit attribute keyed on mailContactId.
        /// </summary>
        [HttpGet]
        [Route("{mailContactId:int:min(1)}/rejected-senders")]
        [ValidateModel]
        [Audit("ExchangeMailContact", "GetMailContactRejectedSenders", "mailContactId", "")]
        public HttpResponseMessage GetMailContactRejectedSenders(int mailContactId)
        {
            HttpResponseMessage response = new HttpResponseMessage();
            try
            {
                int apiUserId = RequestContext.Principal.Identity.GetUserId<int>();
                int userId = _userPermissionsTransaction.ConditionalApiUser(apiUserId, mailContactId,
                    EntitiesAlias.ExchangeMailContact);

                //check logged in user is having permissions for executing method
                _userPermissionsTransaction.CheckUserPermissions(apiUserId, mailContactId, EntitiesAlias.ExchangeMailContact);

                // The transaction reads the rejected senders only after the permission check has
                // returned.
                ExchangeRecipientListDto rejectedSenders =
                    _exchangeMailContactTransaction.GetMailContactRejectedSenders(mailContactId);

                response = Request.CreateResponse(HttpStatusCode.OK, rejectedSenders);
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;
        }

        /// <summary>
        /// Adds senders to the contact's rejected list through PUT, following the same check, pin
        /// and Succeeded sequence as the accepted-sender add.
        /// </summary>
        [HttpPut]
        [Route("{mailContactId:int:min(1)}/rejected-senders")]
        [ValidateModel]
        [Audit("ExchangeMailContact", "AddMailContactRejectedSenders", "mailContactId", "")]
        public HttpResponseMessage AddMailContactRejectedSenders(int mailContactId,
            ExchangeRecipientListDto contactDet)
        
        {
            HttpResponseMessage response = new HttpResponseMessage();
            try
            {
                int apiUserId = RequestContext.Principal.Identity.GetUserId<int>();
                int userId = _userPermissionsTransaction.ConditionalApiUser(apiUserId, mailContactId,
                    EntitiesAlias.ExchangeMailContact);

                //check logged in user is having permissions for executing method
                _userPermissionsTransaction.CheckUserPermissions(apiUserId, mailContactId, EntitiesAlias.ExchangeMailContact);

                // Copying the route id into RecipientId ties the change to the contact that passed
                // the permission check.
                contactDet.RecipientId = mailContactId;
                StatusDto addRejectedSendersDet =
                    Succeeded(_exchangeMailContactTransaction.AddContactRejectedSenders(contactDet));

                response = Request.CreateResponse(HttpStatusCode.OK, addRejectedSendersDet);

                //Standard API Response Section - Standard response types are in this section
                ServiceMessage successResponse = new ServiceMessage
                {
                    Code = ResponseCodes.SuccessCode,
                    Message = ResponseCodes.AddedSuccessMessage
                };
                response = Request.CreateResponse(HttpStatusCode.OK, successResponse);
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;
        }

        /// <summary>
        /// Removes senders from the rejected list, with the sender list taken from the DELETE
        /// request body.
        /// </summary>
        [HttpDelete]
        [Route("{mailContactId:int:min(1)}/rejected-senders")]
        [ValidateModel]
        [Audit("ExchangeMailContact", "RemoveMailContactRejectedSenders", "mailContactId", "")]
        public HttpResponseMessage RemoveMailContactRejectedSenders(int mailContactId,
            [FromBody] ExchangeRecipientListDto contactDet)
        {
            HttpResponseMessage response = new HttpResponseMessage();
            try
            {
                int apiUserId = RequestContext.Principal.Identity.GetUserId<int>();
                int userId = _userPermissionsTransaction.ConditionalApiUser(apiUserId, mailContactId,
                    EntitiesAlias.ExchangeMailContact);


                //check logged in user is having permissions for executing method
                _userPermissionsTransaction.CheckUserPermissions(apiUserId, mailContactId, EntitiesAlias.ExchangeMailContact);

                // The route id overrides the body's RecipientId before the transaction removes the
                // senders.
                contactDet.RecipientId = mailContactId;
                StatusDto removedRejectedSenders =
                    Succeeded(_exchangeMailContactTransaction.RemoveContactRejectedSenders(contactDet));

                response = Request.CreateResponse(HttpStatusCode.OK, removedRejectedSenders);

                //Standard API Response Section - Standard response types are in this section
                ServiceMessage successResponse = new ServiceMessage
                {
                    Code = ResponseCodes.SuccessCode,
                    Message = ResponseCodes.UpdatedSuccessMessage
                };
                response = Request.CreateResponse(HttpStatusCode.OK, successResponse);
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;
        }


        /// <summary>
        /// Returns all email addresses recorded for the contact.
        /// </summary>
        [HttpGet]
        [Route("{mailContactId:int:min(1)}/email-addresses")]
        [ValidateModel]
        public HttpResponseMessage GetMailContactEmailAddresses(int mailContactId)
        {
            HttpResponseMessage response = new HttpResponseMessage();
            try
            {
                int apiUserId = RequestContext.Principal.Identity.GetUserId<int>();
                int userId = _userPermissionsTransaction.ConditionalApiUser(apiUserId, mailContactId,
                    EntitiesAlias.ExchangeMailContact);

                //check logged in user is having permissions for executing method
                _userPermissionsTransaction.CheckUserPermissions(apiUserId, mailContactId, EntitiesAlias.ExchangeMailContact);

                // The transaction call uses the checked route id and nothing from the request
                // body.
                RecipientEmailAddressesDto emailAddresses = 
                    _exchangeMailContactTransaction.GetContactEmailAddresses(mailContactId);

                response = Request.CreateResponse(HttpStatusCode.OK, emailAddresses);
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;
        }

        /// <summary>
        /// Adds one email address to the contact, with the address details taken from the POST
        /// body.
        /// </summary>
        [HttpPost]
        [Route("{mailContactId:int:min(1)}/email-addresses")]
        [ValidateModel]
        [Audit("ExchangeMailContact", "AddMailContactEmailAddress", "mailContactId", "")]
        public HttpResponseMessage AddMailContactEmailAddress(int mailContactId,
            AddRecipientEmailAddressDto contactDet)
        {
            HttpResponseMessage response = new HttpResponseMessage();
            try
            {
                int apiUserId = RequestContext.Principal.Identity.GetUserId<int>();
                int userId = _userPermissionsTransaction.ConditionalApiUser(apiUserId, mailContactId,
                    EntitiesAlias.ExchangeMailContact);

                //check logged in user is having permissions for executing method
                _userPermissionsTransaction.CheckUserPermissions(apiUserId, mailContactId, EntitiesAlias.ExchangeMailContact);

                // The recipient is set from the route after the checks pass, so the body only
                // needs to carry the address data.
                contactDet.RecipientId = mailContactId;
                StatusDto emailAddresses =
                    Succeeded(_exchangeMailContactTransaction.AddContactEmailAddress(contactDet));

                response = Request.CreateResponse(HttpStatusCode.OK, emailAddresses);

                //Standard API Response Section - Standard response types are in this section
                ServiceMessage successResponse = new ServiceMessage
                {
                    Code = ResponseCodes.SuccessCode,
                    Message = ResponseCodes.AddedSuccessMessage
                };
                response = Request.CreateResponse(HttpStatusCode.OK, successResponse);
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;
        }

        /// <summary>
        /// Deletes an email address from the contact. The address to remove comes from the query
        /// string (FromUri), not from a body.
        /// </summary>
        [HttpDelete]
        [Route("{mailContactId:int:min(1)}/email-addresses")]
        [ValidateModel]
        [Audit("ExchangeMailContact", "DeleteMailContactEmailAddress", "mailContactId", "")]
        public HttpResponseMessage DeleteMailContactEmailAddress(int mailContactId,
            [FromUri]DeleteRecipientEmailAddressDto contactDet)
        {
            HttpResponseMessage response = new HttpResponseMessage();
            try
            {
                int apiUserId = RequestContext.Principal.Identity.GetUserId<int>();
                int userId = _userPermissionsTransaction.ConditionalApiUser(apiUserId, mailContactId,
                    EntitiesAlias.ExchangeMailContact);

                //check logged in user is having permissions for executing method
                _userPermissionsTransaction.CheckUserPermissions(apiUserId, mailContactId, EntitiesAlias.ExchangeMailContact);

                // The route id overwrites any RecipientId supplied in the query string before the
                // transaction removes the address.
                contactDet.RecipientId = mailContactId;
                StatusDto emailAddresses =
                    Succeeded(_exchangeMailContactTransaction.RemoveContactEmailAddress(contactDet));

                response = Request.CreateResponse(HttpStatusCode.OK, emailAddresses);

                //Standard API Response Section - Standard response types are in this section
                ServiceMessage successResponse = new ServiceMessage
                {
                    Code = ResponseCodes.SuccessCode,
                    Message = ResponseCodes.UpdatedSuccessMessage
                };
                response = Request.CreateResponse(HttpStatusCode.OK, successResponse);
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;
        }

        /// <summary>
        /// Marks one of the contact's addresses as primary, using the address given in the PUT
        /// body.
        /// </summary>
        [HttpPut]
        [Route("{mailContactId:int:min(1)}/email-addresses/primary")]
        [ValidateModel]
        [Audit("ExchangeMailContact", "SetMailContactPrimaryEmailAddress", "mailContactId", "")]
        public HttpResponseMessage SetMailContactPrimaryEmailAddress(int mailContactId,
            SetRecipientPrimaryEmailAddressDto contactDet)
        {
            HttpResponseMessage response = new HttpResponseMessage();
            try
            {
                int apiUserId = RequestContext.Principal.Identity.GetUserId<int>();
                int userId = _userPermissionsTransaction.ConditionalApiUser(apiUserId, mailContactId,
                    EntitiesAlias.ExchangeMailContact);

                //check logged in user is having permissions for executing method
                _userPermissionsTransaction.CheckUserPermissions(apiUserId, mailContactId, EntitiesAlias.ExchangeMailContact);

                // The route id becomes the recipient, so only addresses of the checked contact can
                // be made primary.
                contactDet.RecipientId = mailContactId;
                StatusDto primaryEmailAddress =
                    Succeeded(_exchangeMailContactTransaction.SetContactPrimaryEmailAddress(contactDet));


                response = Request.CreateResponse(HttpStatusCode.OK, primaryEmailAddress);

                //Standard API Response Section - Standard response types are in this section
                ServiceMessage successResponse = new ServiceMessage
                {
                    Code = ResponseCodes.SuccessCode,
                    Message = ResponseCodes.UpdatedSuccessMessage
                };
                response = Request.CreateResponse(HttpStatusCode.OK, successResponse);
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;
        }

        /// <summary>
        /// Sets the contact's external email address. It takes the same DTO type as the
        /// primary-address action but calls a different transaction method.
        /// </summary>
        [HttpPut]
        [Route("{mailContactId:int:min(1)}/email-addresses/external")]
        [ValidateModel]
        [Audit("ExchangeMailContact", "SetMailContactExternalEmailAddress", "mailContactId", "")]
        public HttpResponseMessage SetMailContactExternalEmailAddress(int mailContactId,
            SetRecipientPrimaryEmailAddressDto contactDet)
        {
            HttpResponseMessage response = new HttpResponseMessage();
            try
            {
                int apiUserId = RequestContext.Principal.Identity.GetUserId<int>();
                int userId = _userPermissionsTransaction.ConditionalApiUser(apiUserId, mailContactId,
                    EntitiesAlias.ExchangeMailContact);

                //check logged in user is having permissions for executing method
                _userPermissionsTransaction.CheckUserPermissions(apiUserId, mailContactId, EntitiesAlias.ExchangeMailContact);

                // The route id is pinned into the DTO before the external address is written.
                contactDet.RecipientId = mailContactId;
                StatusDto externalEmailAddress =
                    Succeeded(_exchangeMailContactTransaction.SetContactExternalEmailAddress(contactDet));


                response = Request.CreateResponse(HttpStatusCode.OK, externalEmailAddress);

                //Standard API Response Section - Standard response types are in this section
                ServiceMessage successResponse = new ServiceMessage
                {
                    Code = ResponseCodes.SuccessCode,
                    Message = ResponseCodes.UpdatedSuccessMessage
                };
                response = Request.CreateResponse(HttpStatusCode.OK, successResponse);
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;
        }

        /// <summary>
        /// Returns the contact's general property set as an
        /// ExchangeMailContactGeneralPropertiesDto.
        /// </summary>
        [HttpGet]
        [Route("{mailContactId:int:min(1)}/general-properties")]
        [ValidateModel]
        public HttpResponseMessage GetMailContactGeneralSettings(int mailContactId)
        {
            HttpResponseMessage response = new HttpResponseMessage();
            try
            {
                int apiUserId = RequestContext.Principal.Identity.GetUserId<int>();
                int userId = _userPermissionsTransaction.ConditionalApiUser(apiUserId, mailContactId,
                    EntitiesAlias.ExchangeMailContact);

                //check logged in user is having permissions for executing method
                _userPermissionsTransaction.CheckUserPermissions(apiUserId, mailContactId, EntitiesAlias.ExchangeMailContact);

                // The general properties are read by route id once the permission calls have
                // returned.
                ExchangeMailContactGeneralPropertiesDto generalSettings =
                    _exchangeMailContactTransaction.GetMailContactGeneralSettings(mailContactId);

                response = Request.CreateResponse(HttpStatusCode.OK, generalSettings);

            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            return response;
        }


        /// <summary>
        /// Replaces the contact's general properties with the PUT body and replies with the
        /// updated-success message.
        /// </summary>
        [HttpPut]
        [Route("{mailContactId:int:min(1)}/general-properties")]
        [ValidateModel]
        [Audit("ExchangeMailContact", "UpdateMailContactGeneralSettings", "mailContactId", "")]
        public HttpResponseMessage UpdateMailContactGeneralSettings(int mailContactId, ExchangeMailContactGeneralPropertiesDto contactDet)
        {
            HttpResponseMessage response = new HttpResponseMessage();
            try
            {
                int apiUserId = RequestContext.Principal.Identity.GetUserId<int>();
                int userId = _userPermissionsTransaction.ConditionalApiUser(apiUserId, mailContactId,
                    EntitiesAlias.ExchangeMailContact);
                //check logged in user is having permissions for executing method
                _userPermissionsTransaction.CheckUserPermissions(apiUserId, mailContactId, EntitiesAlias.ExchangeMailContact);


                // The DTO's ExchangeMailContactId is overwritten with the route id, so the update
                // targets the contact that was checked.
                contactDet.ExchangeMailContactId = mailContactId;
                // Only the outcome of Succeeded matters here, and no data from it is returned to
                // the client.
                Succeeded(_exchangeMailContactTransaction.UpdateMailContactGeneralSettings(contactDet));


                //Standard API Response Section - Standard response types are in this section
                ServiceMessage successResponse = new ServiceMessage
                {
                    Code = ResponseCodes.SuccessCode,
                    Message = ResponseCodes.UpdatedSuccessMessage
                };
                response = Request.CreateResponse(HttpStatusCode.OK, successResponse);
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;
        }

        /// <summary>
        /// Returns the contact's advanced property set.
        /// </summary>
        [HttpGet]
        [Route("{mailContactId:int:min(1)}/advanced-properties")]
        [ValidateModel]
        public HttpResponseMessage GetMailContactAdvancedSettings(int mailContactId)
        {
            HttpResponseMessage response = new HttpResponseMessage();
            try
            {
                int apiUserId = RequestContext.Principal.Identity.GetUserId<int>();
                int userId = _userPermissionsTransaction.ConditionalApiUser(apiUserId, mailContactId,
                    EntitiesAlias.ExchangeMailContact);

                //check logged in user is having permissions for executing method
                _userPermissionsTransaction.CheckUserPermissions(apiUserId, mailContactId, EntitiesAlias.ExchangeMailContact);

                // The transaction method name is used as it stands. It receives only the checked
                // route id.
                ExchangeMailContactAdvancedPropertiesDto advancedSettings =
                    _exchangeMailContactTransaction.GetMailContactAdvanceedSettings(mailContactId);

                response = Request.CreateResponse(HttpStatusCode.OK, advancedSettings);

            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            return response;
        }


        /// <summary>
        /// Writes the contact's advanced properties from the PUT body after the permission checks.
        /// </summary>
        [HttpPut]
        [Route("{mailContactId:int:min(1)}/advanced-properties")]
        [ValidateModel]
        [Audit("ExchangeMailContact", "UpdateMailContactAdvancedSettings", "mailContactId", "")]
        public HttpResponseMessage UpdateMailContactAdvancedSettings(int mailContactId, ExchangeMailContactAdvancedPropertiesDto contactDet)
        {
            HttpResponseMessage response = new HttpResponseMessage();
            try
            {
                int apiUserId = RequestContext.Principal.Identity.GetUserId<int>();
                int userId = _userPermissionsTransaction.ConditionalApiUser(apiUserId, mailContactId,
                    EntitiesAlias.ExchangeMailContact);

                //check logged in user is having permissions for executing method
                _userPermissionsTransaction.CheckUserPermissions(apiUserId, mailContactId, EntitiesAlias.ExchangeMailContact);

                // The route id replaces the body's ExchangeMailContactId before the update call.
                contactDet.ExchangeMailContactId = mailContactId;
                Succeeded(_exchangeMailContactTransaction.UpdateMailContactAdvancedSettings(contactDet));


                //Standard API Response Section - Standard response types are in this section
                ServiceMessage successResponse = new ServiceMessage
                {
                    Code = ResponseCodes.SuccessCode,
                    Message = ResponseCodes.UpdatedSuccessMessage
                };
                response = Request.CreateResponse(HttpStatusCode.OK, successResponse);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }

            return response;
        }

        /// <summary>
        /// Updates the contact through the enable-disable route, passing the whole
        /// ExchangeMailContactDto to UpdateExchangeMailContact.
        /// </summary>
        [HttpPut]
        [Route("{mailContactId:int:min(1)}/enable-disable")]
        [ValidateModel]
        [Audit("ExchangeMailContact", "UpdateMailContact", "mailContactId", "")]
        public HttpResponseMessage UpdateMailContact(int mailContactId,
            ExchangeMailContactDto input)
        {
            HttpResponseMessage response = new HttpResponseMessage();
            try
            {
                int apiUserId = RequestContext.Principal.Identity.GetUserId<int>();
                int userId = _userPermissionsTransaction.ConditionalApiUser(apiUserId, mailContactId,
                    EntitiesAlias.ExchangeMailContact);

                //check logged in user is having permissions for executing method
                _userPermissionsTransaction.CheckUserPermissions(apiUserId, mailContactId, EntitiesAlias.ExchangeMailContact);
                // The modifier is stamped from the authenticated caller and the id from the route,
                // so neither can be chosen by the body.
                input.ModifiedByESS = apiUserId;
                input.ExchangeMailContactId = mailContactId;
                // The update result goes through Succeeded, and the client receives only the
                // standard updated-success message.
                Succeeded(_exchangeMailContactTransaction.UpdateExchangeMailContact(input));


                //Standard API Response Section - Standard response types are in this section
                ServiceMessage successResponse = new ServiceMessage
                {
                    Code = ResponseCodes.SuccessCode,
                    Message = ResponseCodes.UpdatedSuccessMessage
                };
                response = Request.CreateResponse(HttpStatusCode.OK, successResponse);
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;
        }

        /// <summary>
        /// Deletes the contact by route id and replies with the deleted-success message.
        /// </summary>
        [HttpDelete]
        [Route("{mailContactId:int:min(1)}")]
        [ValidateModel]
        [Audit("ExchangeMailContact", "DeleteMailContact", "mailContactId", "")]
        public HttpResponseMessage DeleteMailContact(int mailContactId)
        {
            HttpResponseMessage response;
            try
            {
                int apiUserId = RequestContext.Principal.Identity.GetUserId<int>();
                // Here the result of ConditionalApiUser is used, because it is passed to the
                // delete call as the acting user.
                int userId = _userPermissionsTransaction.ConditionalApiUser(apiUserId, mailContactId,
                    EntitiesAlias.ExchangeMailContact);

                //check logged in user is having permissions for executing method
                _userPermissionsTransaction.CheckUserPermissions(apiUserId, mailContactId, EntitiesAlias.ExchangeMailContact);

                // The deletion runs only after both permission calls have returned, and it
                // receives the contact id and the conditional user id in that order.
                Succeeded(_exchangeMailContactTransaction.DeleteMailContact(mailContactId, userId));

                //Standard API Response Section - Standard response types are in this section
                ServiceMessage successResponse = new ServiceMessage
                {
                    Code = ResponseCodes.SuccessCode,
                    Message = ResponseCodes.DeletedSuccessMessage
                };
                response = Request.CreateResponse(HttpStatusCode.OK, successResponse);
            }
            catch (Exception ex)
            {
                response = HandleException(ex);
            }

            return response;
        }
    }
}
