/*
 * Exposes HTTP endpoints under office365/mail-contacts for mail contacts. They create, list, read
 * and delete contacts and manage each contact's accepted senders, rejected senders, email
 * addresses, and general and advanced properties. Each action is a thin pass-through: it takes the
 * route id and the body or query DTO, merges the id into the DTO where needed, calls the injected
 * mail contact transaction, and puts whatever that returns into a 200 OK response. ValidateRights
 * on the class covers every action, while ValidateModel and Audit are chosen per action.
 * ApiUserId, the calling API user, comes from BaseController.
 */
using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;

namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Every id route uses the int:min(1) constraint, so a request with an id of 0, a negative id
    /// or a non-numeric id matches none of the id routes here.
    /// </summary>
    [RoutePrefix("office365/mail-contacts")]
    [ValidateRights]
    public class Office365MailContactController : BaseController
    {
        /// <summary>
        /// Does all the mail contact work. The controller adds nothing but id merging, caller id
        /// stamping and the edit flags in the listing.
        /// </summary>
        private readonly IOffice365MailContactTransaction _exchangeMailContactTransaction;
        /// <summary>
        /// Used only by the listing action, to work out CanUserEdit for each contact.
        /// </summary>
        private readonly IUserPermissionsTransaction _userPermissionsTransaction;
        private readonly IOrganizationTransaction _organizationTransaction;

        /// <summary>
        /// Receives its dependencies through the constructor and stores each as given.
        /// </summary>
        public Office365MailContactController(IOffice365MailContactTransaction exchangeMailContactTransaction,IUserPermissionsTransaction userPermTransaction, IOrganizationTransaction orgTransaction)
            
        {
            _exchangeMailContactTransaction = exchangeMailContactTransaction; 
            _userPermissionsTransaction = userPermTransaction;
            _organizationTransaction = orgTransaction;
        }
       

        [ValidateModel]
        [Audit("Office365MailContact", "AddExchangeMailContact", "", "input.DisplayName")]
        [HttpPost, Route("")]
        public HttpResponseMessage AddExchangeMailContact(ExchangeMailContactDto input)
        {   
            // Overwrites any ApiUserId the client sent with the authenticated caller's id before
            // the transaction sees the DTO, so the creator recorded is always the caller.
            input.ApiUserId = ApiUserId;
            var response = _exchangeMailContactTransaction.AddExchangeMailContact(
                input
                );

            // Create answers with 200 OK and the transaction's result as the body, not 201 with a
            // location.
            return Request.CreateResponse(HttpStatusCode.OK, response);
           
        }

        [ValidateModel]
        [Route("")]
        [HttpGet]
        public HttpResponseMessage GetAllExchangeMailContacts([FromUri] ExchangeMailContactSearchDto searchDto)
        {
            // The search criteria are bound from the query string because of FromUri on the
            // parameter.
            var result = _exchangeMailContactTransaction.GetAllExchangeMailContacts(searchDto);
            // When the transaction returns null, the loop is skipped and a 200 with a null body is
            // sent. Otherwise the loop expects ContactsList to be non-null.
            if (result != null) { 
                foreach (var mailContact in result.ContactsList)
                {
                    // Makes one permission check per listed contact, using its creator, the
                    // caller, its organization and the current route data. A page of 3 contacts
                    // makes 3 calls, and the flags are written onto the returned objects before
                    // serialization.
                    mailContact.CanUserEdit = _userPermissionsTransaction.CanUserEditResource(
                        mailContact.CreatedByApiUserId,
                        ApiUserId,
                        mailContact.OrganizationId,
                        ControllerContext.RouteData);
                }
            }
            return Request.CreateResponse(
                HttpStatusCode.OK,
                result
                );
        }

        /// <summary>
        /// The route Name lets other code build a link to a contact's details by name. This read
        /// has neither ValidateModel nor Audit.
        /// </summary>
        [HttpGet, Route("{mailContactId:int:min(1)}", Name = "GetOffice365MailContactDetails")]
        public HttpResponseMessage GetOffice365MailContactDetails(int mailContactId)
        {
            var mailContact = _exchangeMailContactTransaction.GetExchangeMailContactDetails(mailContactId);
            
            return Request.CreateResponse(
                HttpStatusCode.OK,
                mailContact
                );
        }
        [ValidateModel]
        [Route("{mailContactId:int:min(1)}/accepted-senders")]
        [HttpGet]
        public HttpResponseMessage GetMailContactAcceptedSenders(int mailContactId)
        {
            
            // Returns the transaction's accepted-senders result directly, without any
            // edit-permission flags.
            return Request.CreateResponse(
                HttpStatusCode.OK,
                _exchangeMailContactTransaction.GetMailContactAcceptedSenders(mailContactId)
                );
        }
        /// <summary>
        /// The route id is folded into the body DTO through ForRecipient. The contact that gets
        /// changed is taken from the URL, not from anything in the body.
        /// </summary>
        [ValidateModel]
        [Audit("Office365MailContact", "AddMailContactAcceptedSenders", "mailContactId", "")]
        [HttpPut,Route("{mailContactId:int:min(1)}/accepted-senders")]
        public HttpResponseMessage AddMailContactAcceptedSenders(int mailContactId, ExchangeRecipientListDto contactDet)
        {
            return Request.CreateResponse(
                HttpStatusCode.OK,
                _exchangeMailContactTransaction.AddContactAcceptedSenders(contactDet.ForRecipient(mailContactId))
                );
        }

        /// <summary>
        /// Same shape as the PUT above, but it removes senders. FromBody makes the DELETE read its
        /// list from the request body.
        /// </summary>
        [ValidateModel]
        [Audit("Office365MailContact", "RemoveMailContactAcceptedSenders", "mailContactId", "")]
        [HttpDelete, Route("{mailContactId:int:min(1)}/accepted-senders")]
        public HttpResponseMessage RemoveMailContactAcceptedSenders(int mailContactId, [FromBody] ExchangeRecipientListDto contactDet)
        {
            return Request.CreateResponse(
              HttpStatusCode.OK,
              _exchangeMailContactTransaction.RemoveContactAcceptedSenders(contactDet.ForRecipient(mailContactId))
              );
        }


        /// <summary>
        /// Unlike the accepted-senders read, this read of rejected senders is audited.
        /// </summary>
        [ValidateModel]
        [Audit("Office365MailContact", "GetMailContactRejectedSenders", "mailContactId", "")]
        [Route("{mailContactId:int:min(1)}/rejected-senders")]
        [HttpGet]
        public HttpResponseMessage GetMailContactRejectedSenders(int mailContactId)
        {
            // The result goes back unchanged as the response body.
            var usersdto = _exchangeMailContactTransaction.GetMailContactRejectedSenders(mailContactId);

            return Request.CreateResponse(
                HttpStatusCode.OK,
                usersdto
                );
        }

        [ValidateModel]
        [Audit("Office365MailContact", "AddMailContactRejectedSenders", "mailContactId", "")]
        [HttpPut, Route("{mailContactId:int:min(1)}/rejected-senders")]
        public HttpResponseMessage AddMailContactRejectedSenders(int mailContactId, ExchangeRecipientListDto contactDet)
        {
            // Mirrors the accepted-senders add, but calls the rejected-senders method on the
            // transaction.
            return Request.CreateResponse(
                HttpStatusCode.OK,
                _exchangeMailContactTransaction.AddContactRejectedSenders(contactDet.ForRecipient(mailContactId))
                );
        }


        [ValidateModel]
        [Audit("Office365MailContact", "RemoveMailContactRejectedSenders", "mailContactId", "")]
        [HttpDelete, Route("{mailContactId:int:min(1)}/rejected-senders")]
        public HttpResponseMessage RemoveMailContactRejectedSenders(int mailContactId, [FromBody] ExchangeRecipientListDto contactDet)
        {
            // Mirrors the accepted-senders removal, with the sender list again read from the
            // request body.
            return Request.CreateResponse(
              HttpStatusCode.OK,
              _exchangeMailContactTransaction.RemoveContactRejectedSenders(contactDet.ForRecipient(mailContactId))
              );
        }
        [ValidateModel]
        [Route("{mailContactId:int:min(1)}/email-addresses")]
        [HttpGet]
        public HttpResponseMessage GetMailContactEmailAddresses(int mailContactId)
        {
            // Lists the contact's addresses. No Audit here, since nothing changes.
            return Request.CreateResponse(
                HttpStatusCode.OK,
                _exchangeMailContactTransaction.GetContactEmailAddresses(mailContactId)
                );
        }



        [ValidateModel]
        [Audit("Office365MailContact", "AddMailContactEmailAddress", "mailContactId", "")]
        [HttpPost, Route("{mailContactId:int:min(1)}/email-addresses")]
        public HttpResponseMessage AddMailContactEmailAddress(int mailContactId, AddRecipientEmailAddressDto contactDet)
        {
            // Adding an address uses POST, unlike the sender additions, which use PUT.
            return Request.CreateResponse(
                HttpStatusCode.OK,
                _exchangeMailContactTransaction.AddContactEmailAddress(contactDet.ForRecipient(mailContactId))
                );
        }

        [ValidateModel]
        [Audit("Office365MailContact", "DeleteMailContactEmailAddress", "mailContactId", "")]
        [HttpDelete, Route("{mailContactId:int:min(1)}/email-addresses")]
        public HttpResponseMessage DeleteMailContactEmailAddress(int mailContactId, [FromUri]DeleteRecipientEmailAddressDto contactDet)
        {
            // Here the address to delete is bound from the query string (FromUri), unlike the
            // sender removals, which read a body.
            return Request.CreateResponse(
              HttpStatusCode.OK,
              _exchangeMailContactTransaction.RemoveContactEmailAddress(contactDet.ForRecipient(mailContactId))
              );
        }

        [ValidateModel]
        [Audit("Office365MailContact", "SetMailContactPrimaryEmailAddress", "mailContactId", "")]
        [HttpPut, Route("{mailContactId:int:min(1)}/email-addresses/primary")]
        public HttpResponseMessage SetMailContactPrimaryEmailAddress(int mailContactId, SetRecipientPrimaryEmailAddressDto contactDet)
        {
            // Primary and external both take SetRecipientPrimaryEmailAddressDto. Which address
            // gets set depends only on the transaction method called.
            return Request.CreateResponse(
              HttpStatusCode.OK,
              _exchangeMailContactTransaction.SetContactPrimaryEmailAddress(contactDet.ForRecipient(mailContactId))
              );
        }

        [ValidateModel]
        [Audit("Office365MailContact", "SetMailContactExternalEmailAddress", "mailContactId", "")]
        [HttpPut, Route("{mailContactId:int:min(1)}/email-addresses/external")]
        public HttpResponseMessage SetMailContactExternalEmailAddress(int mailContactId, SetRecipientPrimaryEmailAddressDto contactDet)
        {
            // Routed to email-addresses/external. The input DTO is shaped the same as for the
            // primary address endpoint.
            return Request.CreateResponse(
              HttpStatusCode.OK,
              _exchangeMailContactTransaction.SetContactExternalEmailAddress(contactDet.ForRecipient(mailContactId))
              );
        }
        [ValidateModel]
        [Route("{mailContactId:int:min(1)}/general-properties")]
        [HttpGet]
        public HttpResponseMessage GetMailContactGeneralSettings(int mailContactId)
        {
            // Reads general properties. Unaudited, like the other plain reads except rejected
            // senders.
            return Request.CreateResponse(
                HttpStatusCode.OK,
                _exchangeMailContactTransaction.GetMailContactGeneralSettings(mailContactId)
                );
        }

        [ValidateModel]
        [Audit("Office365MailContact", "UpdateMailContactGeneralSettings", "mailContactId", "")]
        [HttpPut, Route("{mailContactId:int:min(1)}/general-properties")]
        public HttpResponseMessage UpdateMailContactGeneralSettings(int mailContactId, ExchangeMailContactGeneralPropertiesDto contactDet)
        {
            // Property DTOs take the id through ForContact, not the ForRecipient used by the
            // sender and address DTOs.
            return Request.CreateResponse(
                HttpStatusCode.OK,
                _exchangeMailContactTransaction.UpdateMailContactGeneralSettings(contactDet.ForContact(mailContactId))
                );
        }
        [ValidateModel]
        [Route("{mailContactId:int:min(1)}/advanced-properties")]
        [HttpGet]
        public HttpResponseMessage GetMailContactAdvancedSettings(int mailContactId)
        {
            // Delegates to the transaction's GetMailContactAdvanceedSettings method and returns
            // its result unchanged.
            return Request.CreateResponse(
                HttpStatusCode.OK,
                _exchangeMailContactTransaction.GetMailContactAdvanceedSettings(mailContactId)
                );
        }
        [Route("{mailContactId:int:min(1)}/advanced-properties")]
        [ValidateModel]
        [Audit("Office365MailContact", "UpdateMailContactAdvancedSettings", "mailContactId", "")]
        [HttpPut]
        public HttpResponseMessage UpdateMailContactAdvancedSettings(int mailContactId, ExchangeMailContactAdvancedPropertiesDto contactDet)
        {
            // Merges the route id through ForContact, then returns the transaction's update
            // result.
            return Request.CreateResponse(
                HttpStatusCode.OK,
               _exchangeMailContactTransaction.UpdateMailContactAdvancedSettings(contactDet.ForContact(mailContactId))
                );

        }
        [ValidateModel]
        [Audit("Office365MailContact", "DeleteMailContact", "mailContactId", "")]
        [HttpDelete, Route("{mailContactId:int:min(1)}")]
        public HttpResponseMessage DeleteMailContact(int mailContactId)
        {
            // Delete is the only change that passes ApiUserId as its own argument; the other
            // changes pass only the merged DTO.
            return Request.CreateResponse(
                HttpStatusCode.OK,
                _exchangeMailContactTransaction.DeleteMailContact(mailContactId, ApiUserId)
                );
        }
    }
}
