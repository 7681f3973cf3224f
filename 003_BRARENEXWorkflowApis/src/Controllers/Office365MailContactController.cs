using System.Net;
using System.Net.Http;
using System.Web.Http;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Services.SharePoint.Interfaces;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Services.ExchangeServer.Interfaces;

namespace BRARENEX.Workflow.Apis.Controllers
{
    [RoutePrefix("office365/mail-contacts")]
    [ValidateRights]
    public class Office365MailContactController : BaseController
    {
        private readonly IOffice365MailContactTransaction _exchangeMailContactTransaction;
        private readonly IUserPermissionsTransaction _userPermissionsTransaction;
        private readonly IOrganizationTransaction _organizationTransaction;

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
            var response = _exchangeMailContactTransaction.addMailContact(
                input.ToMailContactDaoModel(GetConnectionId())
                );

            return Request.CreateResponse(HttpStatusCode.OK, response);
           
        }

        [ValidateModel]
        [Route("")]
        [HttpGet]
        public HttpResponseMessage GetAllExchangeMailContacts([FromUri] ExchangeMailContactSearchDto searchDto)
        {
            var result = _exchangeMailContactTransaction.getAllExchangeMailContacts(searchDto.TextToSearch, GetConnectionId()).ToDto();
            if (result != null) { 
                foreach (var mailContact in result.DataCollection)
                {
                    mailContact.CanUserEdit = _userPermissionsTransaction.CanUserEditResource(
                        mailContact.CreatedByApiUserId,
                        searchDto.ApiUserId,
                        mailContact.OrganizationId,
                        HttpRouteData);
                }
            }
            return Request.CreateResponse(
                HttpStatusCode.OK,
                result
                );
        }

        [HttpGet, Route("{mailContactId:int:min(1)}", Name = "GetOffice365MailContactDetails")]
        public HttpResponseMessage GetOffice365MailContactDetails(int mailContactId)
        {
            var mailContact = _exchangeMailContactTransaction.GetOffice365ContactById(mailContactId);
            
            return Request.CreateResponse(
                HttpStatusCode.OK,
                mailContact.ToDto()
                );
        }
        [ValidateModel]
        [Route("{mailContactId:int:min(1)}/accepted-senders")]
        [HttpGet]
        public HttpResponseMessage GetMailContactAcceptedSenders(int mailContactId)
        {
            
            return Request.CreateResponse(
                HttpStatusCode.OK,
                _exchangeMailContactTransaction.GetMailContactAcceptedUsers(mailContactId).ToDto(mailContactId)
                );
        }
        [ValidateModel]
        [Audit("Office365MailContact", "AddMailContactAcceptedSenders", "mailContactId", "")]
        [HttpPut,Route("{mailContactId:int:min(1)}/accepted-senders")]
        public HttpResponseMessage AddMailContactAcceptedSenders(int mailContactId, ExchangeRecipientListDto contactDet)
        {
            return Request.CreateResponse(
                HttpStatusCode.OK,
                _exchangeMailContactTransaction.Office365AddMailContactAcceptedUsers(mailContactId, contactDet.ToDaoModel()).ToDto(mailContactId, false)
                );
        }

        [ValidateModel]
        [Audit("Office365MailContact", "RemoveMailContactAcceptedSenders", "mailContactId", "")]
        [HttpDelete, Route("{mailContactId:int:min(1)}/accepted-senders")]
        public HttpResponseMessage RemoveMailContactAcceptedSenders(int mailContactId, [FromBody] ExchangeRecipientListDto contactDet)
        {
            return Request.CreateResponse(
              HttpStatusCode.OK,
              _exchangeMailContactTransaction.Office365RemoveMailContactAcceptedUsers(mailContactId, contactDet.ToDaoModel()).ToDto(mailContactId, false)
              );
        }


        [ValidateModel]
        [Audit("Office365MailContact", "GetMailContactRejectedSenders", "mailContactId", "")]
        [Route("{mailContactId:int:min(1)}/rejected-senders")]
        [HttpGet]
        public HttpResponseMessage GetMailContactRejectedSenders(int mailContactId)
        {
            var usersdto = _exchangeMailContactTransaction.GetMailContactRejectedUsers(mailContactId).ToDto(mailContactId, false);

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
            return Request.CreateResponse(
                HttpStatusCode.OK,
                _exchangeMailContactTransaction.Office365AddMailContactRejectedUsers(mailContactId, contactDet.ToDaoModel()).ToDto(mailContactId, true)
                );
        }


        [ValidateModel]
        [Audit("Office365MailContact", "RemoveMailContactRejectedSenders", "mailContactId", "")]
        [HttpDelete, Route("{mailContactId:int:min(1)}/rejected-senders")]
        public HttpResponseMessage RemoveMailContactRejectedSenders(int mailContactId, [FromBody] ExchangeRecipientListDto contactDet)
        {
            return Request.CreateResponse(
              HttpStatusCode.OK,
              _exchangeMailContactTransaction.Office365RemoveMailContactRejectedUsers(mailContactId, contactDet.ToDaoModel()).ToDto(mailContactId, true)
              );
        }
        [ValidateModel]
        [Route("{mailContactId:int:min(1)}/email-addresses")]
        [HttpGet]
        public HttpResponseMessage GetMailContactEmailAddresses(int mailContactId)
        {
            return Request.CreateResponse(
                HttpStatusCode.OK,
                _exchangeMailContactTransaction.GetEmailAddresses(mailContactId).ToDto()
                );
        }



        [ValidateModel]
        [Audit("Office365MailContact", "AddMailContactEmailAddress", "mailContactId", "")]
        [HttpPost, Route("{mailContactId:int:min(1)}/email-addresses")]
        public HttpResponseMessage AddMailContactEmailAddress(int mailContactId, AddRecipientEmailAddressDto contactDet)
        {
            return Request.CreateResponse(
                HttpStatusCode.OK,
                _exchangeMailContactTransaction.Office365AddMailContactEmailAddress(mailContactId, contactDet.ToDaoModel()).ToDto()
                );
        }

        [ValidateModel]
        [Audit("Office365MailContact", "DeleteMailContactEmailAddress", "mailContactId", "")]
        [HttpDelete, Route("{mailContactId:int:min(1)}/email-addresses")]
        public HttpResponseMessage DeleteMailContactEmailAddress(int mailContactId, [FromUri]DeleteRecipientEmailAddressDto contactDet)
        {
            return Request.CreateResponse(
              HttpStatusCode.OK,
              _exchangeMailContactTransaction.Office365DeleteMailContactEmailAddress(mailContactId, contactDet.ToDaoModel()).ToDto()
              );
        }

        [ValidateModel]
        [Audit("Office365MailContact", "SetMailContactPrimaryEmailAddress", "mailContactId", "")]
        [HttpPut, Route("{mailContactId:int:min(1)}/email-addresses/primary")]
        public HttpResponseMessage SetMailContactPrimaryEmailAddress(int mailContactId, SetRecipientPrimaryEmailAddressDto contactDet)
        {
            return Request.CreateResponse(
              HttpStatusCode.OK,
              _exchangeMailContactTransaction.Office365SetMailContactPrimaryEmailAddress(mailContactId, contactDet.ToDaoModel()).ToDto()
              );
        }

        [ValidateModel]
        [Audit("Office365MailContact", "SetMailContactExternalEmailAddress", "mailContactId", "")]
        [HttpPut, Route("{mailContactId:int:min(1)}/email-addresses/external")]
        public HttpResponseMessage SetMailContactExternalEmailAddress(int mailContactId, SetRecipientPrimaryEmailAddressDto contactDet)
        {
            return Request.CreateResponse(
              HttpStatusCode.OK,
              _exchangeMailContactTransaction.Office365SetMailContactExternalEmailAddress(mailContactId, contactDet.ToDaoModel()).ToDto()
              );
        }
        [ValidateModel]
        [Route("{mailContactId:int:min(1)}/general-properties")]
        [HttpGet]
        public HttpResponseMessage GetMailContactGeneralSettings(int mailContactId)
        {
            return Request.CreateResponse(
                HttpStatusCode.OK,
                _exchangeMailContactTransaction.GetContactGeneralSettings(mailContactId).ToDto()
                );
        }

        [ValidateModel]
        [Audit("Office365MailContact", "UpdateMailContactGeneralSettings", "mailContactId", "")]
        [HttpPut, Route("{mailContactId:int:min(1)}/general-properties")]
        public HttpResponseMessage UpdateMailContactGeneralSettings(int mailContactId, ExchangeMailContactGeneralPropertiesDto contactDet)
        {
            return Request.CreateResponse(
                HttpStatusCode.OK,
                _exchangeMailContactTransaction.Office365UpdateMailContactGeneralSettings(mailContactId, contactDet.ToDaoModel()).ToDto()
                );
        }
        [ValidateModel]
        [Route("{mailContactId:int:min(1)}/advanced-properties")]
        [HttpGet]
        public HttpResponseMessage GetMailContactAdvancedSettings(int mailContactId)
        {
            return Request.CreateResponse(
                HttpStatusCode.OK,
                _exchangeMailContactTransaction.GetMailContactAdvancedSettings(mailContactId).ToDto()
                );
        }
        [Route("{mailContactId:int:min(1)}/advanced-properties")]
        [ValidateModel]
        [Audit("Office365MailContact", "UpdateMailContactAdvancedSettings", "mailContactId", "")]
        [HttpPut]
        public HttpResponseMessage UpdateMailContactAdvancedSettings(int mailContactId, ExchangeMailContactAdvancedPropertiesDto contactDet)
        {
            return Request.CreateResponse(
                HttpStatusCode.OK,
               _exchangeMailContactTransaction.Office365UpdateMailContactAdvancedSettings(mailContactId, contactDet.ToDaoModel()).ToDto()
                );

        }
        [ValidateModel]
        [Audit("Office365MailContact", "DeleteMailContact", "mailContactId", "")]
        [HttpDelete, Route("{mailContactId:int:min(1)}")]
        public HttpResponseMessage DeleteMailContact(int mailContactId)
        {
            return Request.CreateResponse(
                HttpStatusCode.OK,
                _exchangeMailContactTransaction.removeMailContact(mailContactId)
                );
        }
    }
}
