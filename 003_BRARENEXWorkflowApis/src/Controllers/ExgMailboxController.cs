using System;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Web.Http;
using AutoMapper;
using BRARENEX.Common.Constants;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.DAL;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.ServerResourcesReport;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Controllers
{
  /// <summary>
  /// Every action below inherits this route prefix and the ValidateRights filter, so a new action
  /// gets the same rights check without adding its own attribute. Read actions carry no Audit
  /// attribute; only changing actions are audited.
  /// </summary>
  [RoutePrefix("exchange/mailboxes")]
  [ValidateRights]
  public class ExgMailboxController : BaseController
  {
    /// <summary>
    /// All dependencies are injected through the constructor and kept read-only. Each action
    /// forwards to one of them and wraps the result with HttpResponseBuilder.
    /// </summary>
    private readonly IExgMailboxTransaction _exgMailboxTransaction;
    private readonly IUserPermissionsTransaction _userPermTransaction;
    private readonly IOrganizationTransaction _organizationTransaction;
    private readonly IServerResourcesReportTransaction _serverResourceTransaction;
    private readonly IServersTransaction _serversTransaction;
    private readonly IQueuedOperationTransaction _queuedOperationTransaction;
    private readonly IExchangePublicFolderTransaction _exgPublicFolderTransaction;

    #region constructor

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ExgMailboxController(
      IExgMailboxTransaction imailboxTransaction,
      IUserPermissionsTransaction userPermTransaction,
      IOrganizationTransaction organizationTransaction,
      IServerResourcesReportTransaction serverResourceTransaction,
      IServersTransaction serversTransaction,
      IQueuedOperationTransaction queuedOperationTransaction,
      IExchangePublicFolderTransaction exgPublicFolderTransaction)
    {
      _exgMailboxTransaction = imailboxTransaction;
      _userPermTransaction = userPermTransaction;
      _organizationTransaction = organizationTransaction;
      _serverResourceTransaction = serverResourceTransaction;
      _serversTransaction = serversTransaction;
      _queuedOperationTransaction = queuedOperationTransaction;
      _exgPublicFolderTransaction = exgPublicFolderTransaction;
    }

    #endregion

    #region Methods

    // POST api/<controller>
    /// <summary>
    /// Begin creating an exchange mailbox, should triiger add mailbox operation for the server agent
    /// the service will return a 202 "Accepted" status code. The request’s Location response header will
    /// contain the URL of the new resource: /workflow/exchange/mailbox/[{exgMailboxId given}]
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HttpPost, Audit("ExgMailbox", "AddExgMailbox", "", "input.DisplayName")]
    [ValidateModel]
    [Route("")]
    public HttpResponseMessage AddExgMailbox(ExgAddMailboxDto input)
    {
      // The out value is required by the transaction signature, but the response is built only
      // from the return value. The new id is not added to the response here.
      var organization = _organizationTransaction.GetOrganizationDetails(input.OrganizationId);
      if (organization == null)
      {
        input.IsSuccess = false;
        input.ErrorCode = input.Message = Transactions.ExgMailboxTransaction.WorkflowExchangeMessages.OrganizationNotFound;
        return HttpResponseBuilder.BuildResponse(this, input);
      }
      input.ResellerTenantId = input.ResellerTenantId ?? organization.OwnerId;
      return ForOrganization(input.OrganizationId, () => HttpResponseBuilder.BuildResponse(this, _exgMailboxTransaction.AddExgMailbox(input, _serversTransaction.GetServerRoleDetails(organization.ServerRoleId))));
    }

    // PUT api/<controller>/5
    /// <summary>
    /// Enable/ Disable an exchange mailbox
    /// No calls made to the server agent
    /// </summary>
    /// <param name="exgMailboxId"></param>
    /// <param name="input"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HttpPut, Route("{exgMailboxId:int:min(1)}/enable-disable")]
    [Audit("ExgMailbox", "UpdateExgMailbox", "exgMailboxId", "")]
    [ValidateModel]
    public HttpResponseMessage UpdateExgMailbox(int exgMailboxId, ExgMailboxEnableDisableDto input)
    {
      // The route constraint min(1) rejects ids of zero or less before this action runs, so the
      // transaction always gets a positive id.
      return ForMailbox(exgMailboxId, details =>
      {
        details.IsDisabled = input.IsDisabled;
        return HttpResponseBuilder.BuildResponse(this, _exgMailboxTransaction.UpdateExgMailbox(details));
      });
    }

    // GET api/<controller>/5
    /// <summary>
    /// Get an exchange mailbox detail
    /// </summary>
    /// <param name="exgMailboxId"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Route("{exgMailboxId:int:min(1)}", Name = "GetExgMailboxDetails"), HttpGet]
    public HttpResponseMessage GetExgMailboxDetails(int exgMailboxId)
    {
      // The route name GetExgMailboxDetails must stay unique, because other code can look routes
      // up by name.
      return ForMailbox(exgMailboxId, details => HttpResponseBuilder.BuildResponse(this, details));
    }

    // DELETE api/<controller>/5
    /// <summary>
    /// Begin deleting an exchange mailbox, should triiger delete mailbox operation for the server agent
    /// </summary>
    /// <param name="exgMailboxId"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HttpDelete, Route("{exgMailboxId:int:min(1)}"), Audit("ExgMailbox", "DeleteExgMailbox", "exgMailboxId", "")]
    public HttpResponseMessage DeleteExgMailbox(int exgMailboxId)
    {
      // Any delete operation for the server agent is started inside the transaction. This action
      // only returns whatever response that call produces.
      return ForMailbox(exgMailboxId, details => HttpResponseBuilder.BuildResponse(this, _exgMailboxTransaction.DeleteExgMailbox(exgMailboxId, ConditionalApiUserId)));
    }

    // GET api/<controller>
    /// <summary>
    /// Get All exchange mailboxes with search feature
    /// </summary>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HttpGet, Route("")]
    public HttpResponseMessage GetAllExgMailboxs([FromUri] ExgMailboxSearchDto searchDto)
    {
      // With [FromUri], the search values come from the query string, so a GET without a body can
      // still filter.
      return ForOrganization(searchDto == null ? 0 : searchDto.OrganizationId, () => HttpResponseBuilder.BuildResponse(this,
        _exgMailboxTransaction.GetAllExgMailboxes(searchDto)));
    }

    // UPDATE api/exchange/mailboxes/5/async-policies
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HttpPut, Route("{exgMailboxId}/async-policies")]
    [ValidateModel]
    [Audit("ExgMailbox", "UpdateExgMailboxASyncPolicy", "exgMailboxId", "input.ActiveSyncMailboxPolicy")]
    public HttpResponseMessage UpdateExgMailboxASyncPolicy(int exgMailboxId, UpdateMailboxASyncDto input)
    {
      // This route has no int:min(1) constraint, unlike most routes here. Zero, negative and
      // non-numeric ids are therefore not rejected by routing.
      // The in-progress and failed flags returned through the out parameters are discarded. Only
      // the return value decides the HTTP response.
      return ForMailbox(exgMailboxId, details => HttpResponseBuilder.BuildResponse(this,
         _exgMailboxTransaction.UpdateExgMailboxASyncPolicy(new UpdateMailboxASyncDto { MailboxId = exgMailboxId, ApiUserId = ConditionalApiUserId, Username = input.Username,
             IsActivated = input.IsActivated, ActiveSyncMailboxPolicy = input.ActiveSyncMailboxPolicy })));
    }

    // GET api/exchange/mailboxes/5/async-policies
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HttpGet, Route("{exgMailboxId}/async-policies", Name = "GetExgMailboxASyncPolicy")]
    public HttpResponseMessage GetExgMailboxASyncPolicy(int exgMailboxId)
    {
      // This route also has no min(1) constraint, so any integer id reaches the transaction.
      return ForMailbox(exgMailboxId, details => HttpResponseBuilder.BuildResponse(this,
        _exgMailboxTransaction.GetExgMailboxASyncPolicy(new GetExgMailboxASyncPolicyDto { MailboxId = exgMailboxId })));
    }

    /// <summary>
    /// Add a new archive mailbox for a mailbox and associate the archive with that mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <param name="arcMbxDet"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [ValidateModel]
    [Route("{mailboxId:int:min(1)}/archive-mailbox"), HttpPost]
    [Audit("ExgMailbox", "AddArchiveMailbox", "mailboxId", "")]
    public HttpResponseMessage AddArchiveMailbox(int mailboxId, CreateArchiveMailboxDto arcMbxDet)
    {
      // Only the alias and name are taken from the body. Any other fields on the DTO are ignored
      // by this action.
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this,
        _exgMailboxTransaction.AddArchiveMailbox(new CreateArchiveMailboxDto { MailboxId = mailboxId, ApiUserId = ConditionalApiUserId, ArchiveAlias = arcMbxDet.ArchiveAlias,
          ArchiveName = arcMbxDet.ArchiveName })));
    }

    /// <summary>
    /// Get the exchange archive mailbox for a mailbox. If the mailbox does not have an archive, archive status
    /// returned will be disabled with default configuration values
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Route("{mailboxId:int:min(1)}/archive-mailbox"), HttpGet]
    public HttpResponseMessage GetArchiveMailboxSettings(int mailboxId)
    {
      // The summary describes a mailbox with no archive returning a disabled status with default
      // values. That behaviour belongs to the transaction, not to this action.
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this,
        _exgMailboxTransaction.GetArchiveMailboxSettings(new GetArchiveMailboxSettingsDto { MailboxId = mailboxId })));
    }

    /// <summary>
    /// Update the archive mailbox associated with a mailbox 
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <param name="arcMbxDet"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Route("{mailboxId:int:min(1)}/archive-mailbox"), HttpPut]
    [ValidateModel]
    [Audit("ExgMailbox", "AddArchiveMailbox", "mailboxId", "")]
    public HttpResponseMessage UpdateArchiveMailbox(int mailboxId, UpdateArchiveMailboxDto arcMbxDet)
    {
      // The whole DTO is passed through unchanged. Field-level rules depend on ValidateModel and
      // on the transaction.
      arcMbxDet.MailboxId = mailboxId;
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this, _exgMailboxTransaction.UpdateArchiveMailboxQuota(arcMbxDet)));
    }

    /// <summary>
    /// Enable or disable the archive mailbox that is associated with a mailbox 
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <param name="arcMbxDet"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Route("{mailboxId:int:min(1)}/archive-mailbox/enable-disable"), HttpPut]
    [ValidateModel]
    [Audit("ExgMailbox", "UpdateArchiveMailboxStatus", "mailboxId", "")]
    public HttpResponseMessage UpdateArchiveMailboxStatus(int mailboxId, UpdateArchiveMailboxStatusDto arcMbxDet)
    {
      // This route is separate from the plain archive PUT, so a status change and a property
      // update never share one request.
      arcMbxDet.MailboxId = mailboxId;
      return ForMailbox(mailboxId, details => HttpResponseBuilder
        .BuildResponse(this, _exgMailboxTransaction.UpdateArchiveMailboxStatus(arcMbxDet)));
    }

    /// <summary>
    /// Update the General configuration properties of an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <param name="input"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [ValidateModel]
    [HttpPut, Route("{mailboxId:int:min(1)}/general-properties")]
    [Audit("ExgMailbox", "UpdateExgMailboxGeneralProperties", "exgMailboxId", "")]
    public HttpResponseMessage UpdateExgMailboxGeneralProperties(int mailboxId,
      UpdateUserGeneralPropertiesDto input)
    {
      // The Audit attribute names its key parameter "exgMailboxId", while this action's parameter
      // is mailboxId.
      input.MailboxId = mailboxId;
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this,
        _exgMailboxTransaction.UpdateUserMailboxGeneralProperties(input)));
    }

    /// <summary>
    /// Get the General configuration properties of an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HttpGet, Route("{mailboxId:int:min(1)}/general-properties", Name = "GetUserMailboxGeneralProperties")]
    public HttpResponseMessage GetUserMailboxGeneralProperties(int mailboxId)
    {
      // The route name GetUserMailboxGeneralProperties must stay unique, because other code can
      // look routes up by name.
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this, _exgMailboxTransaction.GetUserMailboxGeneralProperties(mailboxId)));
    }
    /// <summary>
    /// Change Password of an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <param name="input"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [ValidateModel]
    [Audit("ExgMailbox", "ChangeUserMailboxPassword", "exgMailboxId", "")]
    [HttpPut, Route("{mailboxId:int:min(1)}/change-password")]
    public HttpResponseMessage ChangeUserMailboxPassword(int mailboxId,
      UserMailboxPasswordDto input)
    {
      // These flags are declared only to satisfy the out parameters and are never read.

      // The username and password come from the body. The mailbox id from the route is passed
      // alongside them, not derived from them.
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this,
        _exgMailboxTransaction.ChangeUserMailboxPassword(new UserMailboxPasswordDto { MailboxId = mailboxId, Username = input.Username,
          Password = input.Password })));
    }

    /// <summary>
    /// Get the email addresses of an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HttpGet, Route("{mailboxId:int:min(1)}/email-addresses")]
    public HttpResponseMessage GetUserMailboxEmailAddresses(int mailboxId)
    {
      // This is a read-only lookup, so it has no Audit or ValidateModel attribute.
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this, _exgMailboxTransaction.GetUserEmailAddresses(mailboxId)));
    }
    /// <summary>
    /// Add an email address to an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <param name="mbxDet"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [ValidateModel]
    [Route("{mailboxId:int:min(1)}/email-addresses"), HttpPost]
    [Audit("ExgMailbox", "AddUserMailboxEmailAddresses", "mailboxId", "")]
    public HttpResponseMessage AddUserMailboxEmailAddresses(int mailboxId, AddUserMailboxEmailAddressDto mbxDet)
    {
      // The in-progress and failed flags are discarded. Only the transaction's return value
      // becomes the response.
      // The email and its type are passed as given. Checks for duplicates or invalid types, if
      // any, happen in the transaction.
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this,
        _exgMailboxTransaction.AddUserEmailAddresses(new AddUserMailboxEmailAddressDto { MailboxId = mailboxId, Username = mbxDet.Username,
          EmailAddress = mbxDet.Email, EmailType = mbxDet.EmailType })));
    }

    /// <summary>
    /// Delete an email address from an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <param name="mbxDet"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [ValidateModel]
    [Route("{mailboxId:int:min(1)}/email-addresses"), HttpDelete]
    [Audit("ExgMailbox", "DeleteUserMailboxEmailAddresses", "mailboxId", "")]
    public HttpResponseMessage DeleteUserMailboxEmailAddresses(int mailboxId, [FromUri] DeleteUserMailboxEmailAddressDto mbxDet)
    {
      // The flags are discarded, as in the other address actions.
      // The DTO is bound from the query string because this is a DELETE. Its Email value is turned
      // into a list, so one request can remove several addresses.
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this,
        _exgMailboxTransaction.DeleteUserEmailAddresses(new DeleteUserMailboxEmailAddressDto { MailboxId = mailboxId, Username = mbxDet.Username,
          EmailAddress = mbxDet.Email })));
    }

    /// <summary>
    /// Set the primary email address of an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <param name="mbxDet"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [ValidateModel]
    [Route("{mailboxId:int:min(1)}/email-addresses"), HttpPut]
    [Audit("ExgMailbox", "SetPrimaryEmailAddresses", "mailboxId", "")]
    public HttpResponseMessage SetPrimaryEmailAddresses(int mailboxId, SetPrimaryEmailAddressDto mbxDet)
    {
      // The flags are discarded. The result of the primary-address change shows only through the
      // return value.
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this,
        _exgMailboxTransaction.SetPrimaryEmailAddress(new SetPrimaryEmailAddressDto { MailboxId = mailboxId, Username = mbxDet.Username, EmailAddress = mbxDet.Email })));
    }
    /// <summary>
    /// Get the send on behalf user list of an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Route("{mailboxId:int:min(1)}/send-on-behalf"), HttpGet]
    public HttpResponseMessage GetUserSendOnBehalfUsers(int mailboxId)
    {
      // One transaction method serves every member list. The enum value alone picks which list is
      // read, so the same value must be used in the matching add and remove actions.
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this,
          _exgMailboxTransaction.GetUserSendOnBehalfUsers(mailboxId)));
    }
    /// <summary>
    /// Add a list of users(or a single user) to the send on behalf list of an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <param name="mbxDet"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Audit("ExgMailbox", "AddUserSendOnBehalfUsers", "mailboxId", "")]
    [Route("{mailboxId:int:min(1)}/send-on-behalf"), HttpPut]
    [ValidateModel]
    public HttpResponseMessage AddUserSendOnBehalfUsers(int mailboxId, ExchangeRecipientListDto mbxDet)
    {
      // The flags are discarded. The recipients DTO is converted to an IExchangeRecipient list
      // before the call.
      bool isOperationInProgress, isOperationFailed;
      // Adding uses HTTP PUT on the same route that GET reads, and removing uses DELETE on that
      // route.
      mbxDet.MailboxId = mailboxId;
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this,
          _exgMailboxTransaction.AddUserSendOnBehalfUsers(mbxDet)));
    }

    /// <summary>
    /// Remove a list of users(or a single user) from the send on behalf permissions list of an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <param name="mbxDet"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Audit("ExgMailbox", "RemoveUserSendOnBehalfUsers", "mailboxId", "")]
    [Route("{mailboxId:int:min(1)}/send-on-behalf"), HttpDelete]
    [ValidateModel]
    public HttpResponseMessage RemoveUserSendOnBehalfUsers(
      int mailboxId,
      [FromBody] ExchangeRecipientListDto mbxDet)
    {
      // The recipient list comes from the body of a DELETE because of [FromBody]. Clients that
      // cannot send a body with DELETE cannot use this action.
      bool isOperationInProgress, isOperationFailed;
      // The enum value here must match the one in the GET and PUT actions for send-on-behalf.
      // Otherwise a different list would be changed.
      mbxDet.MailboxId = mailboxId;
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this, _exgMailboxTransaction.RemoveUserSendOnBehalfUsers(mbxDet)));
    }

    /// <summary>
    /// Get the advanced configuration properties of an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Route("{mailboxId:int:min(1)}/advanced-properties", Name = "GetUserMailboxAdvancedProperties"), HttpGet]
    public HttpResponseMessage GetUserMailboxAdvancedProperties(int mailboxId)
    {
      // The route name GetUserMailboxAdvancedProperties must stay unique, because other code can
      // look routes up by name.
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this, _exgMailboxTransaction.GetUserMailboxAdvancedProperties(mailboxId)));
    }

    /// <summary>
    /// Update the Advanced configuration properties of an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <param name="input"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [ValidateModel]
    [HttpPut, Route("{mailboxId:int:min(1)}/advanced-properties")]
    [Audit("ExgMailbox", "UpdateUserMailboxAdvancedProperties", "mailboxId", "")]
    public HttpResponseMessage UpdateUserMailboxAdvancedProperties(int mailboxId,
   UserMailboxAdvancedPropertiesDto input)
    {
      // The whole DTO is passed through unchanged to the transaction.
      input.MailboxId = mailboxId;
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this,
        _exgMailboxTransaction.UpdateUserMailboxAdvancedProperties(input)));
    }

    /// <summary>
    /// Get the accepted senders list of an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Route("{mailboxId:int:min(1)}/accepted-senders"), HttpGet]
    public HttpResponseMessage GetUserAcceptedSenders(int mailboxId)
    {
      // This reads the accepted senders through the shared member-list method, keyed by
      // AcceptMessagesOnlyFromList.
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this,
          _exgMailboxTransaction.GetUserAcceptedSenders(mailboxId)));
    }

    /// <summary>
    /// Add a list of users(or a single user) to the accepted senders list of an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <param name="mbxDet"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Audit("ExgMailbox", "AddUserAcceptedSenders", "mailboxId", "")]
    [Route("{mailboxId:int:min(1)}/accepted-senders"), HttpPut]
    [ValidateModel]
    public HttpResponseMessage AddUserAcceptedSenders(int mailboxId, ExchangeRecipientListDto mbxDet)
    {
      // The flags are discarded.
      bool isOperationInProgress, isOperationFailed;
      // AcceptMessagesOnlyFromList must match the value used in the GET and DELETE actions for
      // accepted senders.
      mbxDet.MailboxId = mailboxId;
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this,
          _exgMailboxTransaction.AddUserAcceptedSenders(mbxDet)));
    }

    /// <summary>
    /// Remove a list of users(or a single user) from the accepted senders list of an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <param name="mbxDet"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Audit("ExgMailbox", "RemoveUserAcceptedSenders", "mailboxId", "")]
    [Route("{mailboxId:int:min(1)}/accepted-senders"), HttpDelete]
    [ValidateModel]
    public HttpResponseMessage RemoveUserAcceptedSenders(
      int mailboxId,
      [FromBody] ExchangeRecipientListDto mbxDet)
    {
      // The flags are discarded. The body is read from a DELETE request.
      bool isOperationInProgress, isOperationFailed;
      // This uses the same enum value as the accepted-senders GET and PUT actions.
      mbxDet.MailboxId = mailboxId;
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this, _exgMailboxTransaction.RemoveUserAcceptedSenders(mbxDet)));
    }

    /// <summary>
    /// Get the rejected senders list of an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Route("{mailboxId:int:min(1)}/rejected-senders"), HttpGet]
    public HttpResponseMessage GetUserRejectedSenders(int mailboxId)
    {
      // This reads the rejected senders through the shared member-list method, keyed by
      // RejectMessagesOnlyFromList.
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this,
          _exgMailboxTransaction.GetUserRejectedSenders(mailboxId)));
    }

    /// <summary>
    /// Add a list of users(or a single user) to the rejected senders list of an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <param name="mbxDet"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Audit("ExgMailbox", "AddUserRejectedSenders", "mailboxId", "")]
    [Route("{mailboxId:int:min(1)}/rejected-senders"), HttpPut]
    [ValidateModel]
    public HttpResponseMessage AddUserRejectedSenders(int mailboxId, ExchangeRecipientListDto mbxDet)
    {
      // The flags are discarded.
      bool isOperationInProgress, isOperationFailed;
      // RejectMessagesOnlyFromList must match the rejected-senders GET and DELETE actions.
      mbxDet.MailboxId = mailboxId;
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this,
          _exgMailboxTransaction.AddUserRejectedSenders(mbxDet)));
    }

    /// <summary>
    /// Remove a list of users(or a single user) from the rejected senders list of an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <param name="mbxDet"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Audit("ExgMailbox", "RemoveUserRejectedSenders", "mailboxId", "")]
    [ValidateModel]
    [Route("{mailboxId:int:min(1)}/rejected-senders"), HttpDelete]
    public HttpResponseMessage RemoveUserRejectedSenders(
      int mailboxId,
      [FromBody] ExchangeRecipientListDto mbxDet)
    {
      // The flags are discarded. The body is read from a DELETE request.
      bool isOperationInProgress, isOperationFailed;
      // This uses the same enum value as the rejected-senders GET and PUT actions.
      mbxDet.MailboxId = mailboxId;
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this, _exgMailboxTransaction.RemoveUserRejectedSenders(mbxDet)));
    }

    /// <summary>
    /// Get the Full Access permission list of an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Route("{mailboxId:int:min(1)}/full-access-permissions"), HttpGet]
    public HttpResponseMessage GetUserFullAccessPermission(int mailboxId)
    {
      // This reads full-access members through the shared member-list method, keyed by
      // FullAccessList.
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this,
          _exgMailboxTransaction.GetUserFullAccessPermission(mailboxId)));
    }

    /// <summary>
    /// Add a list of users(or a single user) to the Full Access permissions list of an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <param name="mbxDet"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Audit("ExgMailbox", "AddUserFullAccessPermission", "mailboxId", "")]
    [ValidateModel]
    [Route("{mailboxId:int:min(1)}/full-access-permissions"), HttpPut]
    public HttpResponseMessage AddUserFullAccessPermission(int mailboxId, ExchangeRecipientListDto mbxDet)
    {
      // The flags are discarded.
      bool isOperationInProgress, isOperationFailed;
      // FullAccessList must match the full-access GET and DELETE actions.
      mbxDet.MailboxId = mailboxId;
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this,
          _exgMailboxTransaction.AddUserFullAccessPermission(mbxDet)));
    }

    /// <summary>
    /// Remove a list of users(or a single user) from the Full Access permissions list of an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <param name="mbxDet"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Audit("ExgMailbox", "RemoveUserFullAccessPermission", "mailboxId", "")]
    [Route("{mailboxId:int:min(1)}/full-access-permissions"), HttpDelete]
    [ValidateModel]
    public HttpResponseMessage RemoveUserFullAccessPermission(
      int mailboxId,
      [FromBody] ExchangeRecipientListDto mbxDet)
    {
      // The flags are discarded. The body is read from a DELETE request.
      bool isOperationInProgress, isOperationFailed;
      // This uses the same enum value as the full-access GET and PUT actions.
      mbxDet.MailboxId = mailboxId;
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this, _exgMailboxTransaction.RemoveUserFullAccessPermission(mbxDet)));
    }

    /// <summary>
    /// Add a list of users(or a single user) to the SendAs permissions list of an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <param name="mbxDet"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Audit("ExgMailbox", "AddUserSendAsPermission", "mailboxId", "")]
    [ValidateModel]
    [Route("{mailboxId:int:min(1)}/send-as-permissions"), HttpPut]
    public HttpResponseMessage AddUserSendAsPermission(int mailboxId, ExchangeRecipientListDto mbxDet)
    {
      // The flags are discarded.
      bool isOperationInProgress, isOperationFailed;
      // SendAsPermissionsList must match the send-as GET and DELETE actions.
      mbxDet.MailboxId = mailboxId;
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this,
          _exgMailboxTransaction.AddUserSendAsPermission(mbxDet)));
    }

    /// <summary>
    /// Remove a list of users(or a single user) from the Send As permissions list of an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <param name="mbxDet"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Audit("ExgMailbox", "RemoveUserSendAsPermission", "mailboxId", "")]
    [Route("{mailboxId:int:min(1)}/send-as-permissions"), HttpDelete]
    [ValidateModel]
    public HttpResponseMessage RemoveUserSendAsPermission(
      int mailboxId,
      [FromBody] ExchangeRecipientListDto mbxDet)
    {
      // The flags are discarded. The body is read from a DELETE request.
      bool isOperationInProgress, isOperationFailed;
      // This uses the same enum value as the send-as GET and PUT actions.
      mbxDet.MailboxId = mailboxId;
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this, _exgMailboxTransaction.RemoveUserSendAsPermission(mbxDet)));
    }

    /// <summary>
    /// Get the Send As permissions list of an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Route("{mailboxId:int:min(1)}/send-as-permissions"), HttpGet]
    public HttpResponseMessage GetUserSendAsPermission(int mailboxId)
    {
      // This reads the send-as list through the shared member-list method.
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this,
          _exgMailboxTransaction.GetUserSendAsPermission(mailboxId)));
    }

    /// <summary>
    /// Get the forwarding address of an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Route("{mailboxId:int:min(1)}/forwarding-address"), HttpGet]
    public HttpResponseMessage GetUserForwardingAddress(int mailboxId)
    {
      // The forwarding address is read through its own method, not through the member-list method.
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this,
          _exgMailboxTransaction.GetUserForwardingAddress(mailboxId)));
    }

    /// <summary>
    /// Update the forwarding address settings of an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <param name="mbxDet"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Audit("ExgMailbox", "UpdateUserForwardingAddress", "mailboxId", "")]
    [ValidateModel]
    [Route("{mailboxId:int:min(1)}/forwarding-address"), HttpPut]
    public HttpResponseMessage UpdateUserForwardingAddress(
      int mailboxId,
      ExchangeMailboxForwardingDto mbxDet)
    {
      // The flags are discarded.
      bool isOperationInProgress, isOperationFailed;
      // The alias, both forwarding targets and the deliver-and-forward flag are passed separately.
      // How they combine is decided by the transaction.
      mbxDet.MailboxId = mailboxId;
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this, _exgMailboxTransaction.UpdateUserForwardingAddress(mbxDet)));
    }

    /// <summary>
    /// Get the statistics for an exchange User mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Route("{mailboxId:int:min(1)}/stats"), HttpGet]
    public HttpResponseMessage GetUserStatistics(int mailboxId)
    {
      // This is a read-only statistics lookup with no audit.
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this, _exgMailboxTransaction.GetUserStatistics(mailboxId)));
    }

    /// <summary>
    /// Get the litigation hold settings for an Exchange mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Route("{mailboxId:int:min(1)}/litigation-hold"), HttpGet]
    public HttpResponseMessage GetMailboxLitigationHoldSettings(int mailboxId)
    {
      // This read uses no API user id, unlike the membership read.
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this, _exgMailboxTransaction.GetMailboxLitigationHoldSettings(mailboxId)));
    }

    /// <summary>
    /// Update the litigation hold settings of an Exchange mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <param name="mbxLitigationHoldSettingsDto"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Audit("ExgMailbox", "UpdateMailboxLitigationHoldSettings", "mailboxId", "")]
    [ValidateModel]
    [Route("{mailboxId:int:min(1)}/litigation-hold"), HttpPut]
    public HttpResponseMessage UpdateMailboxLitigationHoldSettings(
      int mailboxId,
      LitigationHoldSettingsDto mbxLitigationHoldSettingsDto)
    {
      // The settings DTO is passed through unchanged to the transaction.
      mbxLitigationHoldSettingsDto.MailboxId = mailboxId;
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this,
          _exgMailboxTransaction.UpdateMailboxLitigationHoldSettings(mbxLitigationHoldSettingsDto)));
    }
    /// <summary>
    /// Get all list objects( Distribution groups and mailing contacts) that an exhchange Mailbox belongs to
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HttpGet, Route("{mailboxId:int:min(1)}/memberships")]
    public HttpResponseMessage GetAllListsOfUserMailbox(int mailboxId)
    {
      // Membership reads pass the API user id as well as the mailbox id.
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this,
        _exgMailboxTransaction.GetAllListsOfUserMailbox(mailboxId)));
    }

    /// <summary>
    /// Add an exchange User mailbox to a list of distribution groups (or a single distribution group)
    /// or mailing contacts(or a single mailing contacts). Plus the OwnerUserName must refer
    /// to the new owner ( by its Email Address) and separate from the object itself
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <param name="input"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Audit("ExgMailbox", "AddUserMailboxToList", "mailboxId", "")]
    [ValidateModel]
    [Route("{mailboxId:int:min(1)}/memberships"), HttpPut]
    public HttpResponseMessage AddUserMailboxToList(int mailboxId, ExchangeRecipientListDto input)
    {
      // The transaction call ends in "Check". The response reflects whatever that call returns for
      // the given recipients.
      return ForMailbox(mailboxId, details =>
          HttpResponseBuilder.BuildResponse(this,
              _exgMailboxTransaction.AddUserMailboxToListCheck(ConditionalApiUserId, mailboxId,
                  input.ToList<IExchangeRecipient>())));
    }

    /// <summary>
    /// Remove an exchange User mailbox from a list of distribution groups (or a single distribution group)
    /// or mailing contacts(or a single mailing contacts). Plus the OwnerUserName must refer to the current
    /// owner ( by its Email Address) and separate from the object itself
    /// </summary>
    /// <param name="mailboxId">
    /// </param>
    /// <param name="input">
    /// </param>
    /// <returns>
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Audit("ExgMailbox", "RemoveUserMailboxFromList", "mailboxId", "")]
    [Route("{mailboxId:int:min(1)}/memberships"), HttpDelete]
    [ValidateModel]
    public HttpResponseMessage RemoveUserMailboxFromList(int mailboxId, [FromBody] ExchangeRecipientListDto input)
    {
      // The recipient list comes from the body of a DELETE because of [FromBody].
      return ForMailbox(mailboxId, details =>
        HttpResponseBuilder.BuildResponse(this,
        _exgMailboxTransaction.RemoveUserMailboxFromListCheck(ConditionalApiUserId, mailboxId,
            input.ToList<IExchangeRecipient>())));
    }

    /// <summary>
    /// Check to see if we have enough free disks and AD users for a bulk provisioning operation
    /// </summary>
    /// <param name="organizationId">
    /// </param>
    /// <param name="inputDto">
    /// </param>
    /// <returns>
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Route("{organizationId:int:min(1)}/bulk/feasibility"), HttpPut]
    public HttpResponseMessage CheckBulkMailboxFeasibility(int organizationId,
      ExchangeRecipientListDto inputDto)
    {
      // Only the number of addresses matters here; the addresses themselves are not sent on. This
      // action has no ValidateModel, so a missing body or a null EmailAddresses throws before the
      // transaction is reached. For example, 25 addresses are checked as a count of 25.
      return
          HttpResponseBuilder.BuildResponse(this,
              _exgMailboxTransaction.CheckBulkProvisioningAgainstRdBlockSize(ConditionalApiUserId, organizationId,
                  inputDto.EmailAddresses.Count));
    }

    /// <summary>
    /// Create new mailboxes from a provided file
    /// </summary>
    /// <param name="input">
    /// </param>
    /// <returns>
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HttpPost, Route("bulk"), Audit("ExgMailbox", "AddExgBulkMailbox", "", "")]
    [ValidateModel]
    public HttpResponseMessage AddExgBulkMailbox(ExgBulkMailboxesDto input)
    {
      // The literal route "bulk" does not clash with the "{mailboxId:int}" routes, because "bulk"
      // is not an integer and so never binds to those.
      var organization = _organizationTransaction.GetOrganizationDetails(input.OrganizationId);
      if (organization == null)
      {
        var message = Transactions.ExgMailboxTransaction.WorkflowExchangeMessages.OrganizationNotFound;
        return HttpResponseBuilder.BuildResponse(this, new ExgBulkMailboxDto { IsSuccess = false, ErrorCode = message, Message = message });
      }
      input.ApiUserId = this.ConditionalApiUserId;
      return ForOrganization(input.OrganizationId, () =>
          HttpResponseBuilder.BuildResponse(this,
              this._exgMailboxTransaction.AddExgBulkMailbox(input, _serversTransaction.GetServerRoleDetails(organization.ServerRoleId))));
    }

    /// <summary>
    /// Bulk edit of mailboxes for provided comma seperated emailaddresses
    /// </summary>
    /// <param name="organizationId">
    /// </param>
    /// <param name="inputDto">
    /// </param>
    /// <returns>
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HttpPut, Route("{organizationId:int:min(1)}/bulk"), Audit("ExgMailbox", "UpdateExgBulkMailbox", "organizationId", "")]
    [ValidateModel]
    public HttpResponseMessage UpdateExgBulkMailbox(int organizationId, ExgEditBulkMailboxDto inputDto)
    {
      // The first route segment is an organization id here, not a mailbox id, even though it sits
      // under the mailboxes prefix.
      inputDto.ApiUserId = this.ConditionalApiUserId;
      inputDto.OrganizationId = organizationId;
      return ForOrganization(organizationId, () =>
        HttpResponseBuilder.BuildResponse(this, this._exgMailboxTransaction.UpdateExgBulkMailbox(inputDto)));
    }

    /// <summary>
    /// Set auto reply settings for a mailbox, by default user's will be able to reply the senders within  organization only.
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <param name="mbxDet"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Audit("ExgMailbox", "SetUserAutoReplyConfiguration", "mailboxId", "")]
    [ValidateModel]
    [Route("{mailboxId:int:min(1)}/auto-reply"), HttpPut]
    public HttpResponseMessage SetUserAutoReplyConfiguration(int mailboxId, ExchangeMailboxOutOfOfficeDto mbxDet)
    {
      // The whole DTO is passed through unchanged. Any default limiting replies to senders within
      // the organization is applied by the transaction.
      mbxDet.MailboxId = mailboxId;
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this,
           _exgMailboxTransaction.SetUserAutoReplyConfiguration(mbxDet)));
    }

    /// <summary>
    /// Get auto reply settings for a mailbox
    /// </summary>
    /// <param name="mailboxId"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Route("{mailboxId:int:min(1)}/auto-reply"), HttpGet]
    public HttpResponseMessage GetMailboxAutoReplyConfiguration(int mailboxId)
    {
      // This is a read-only lookup, so it has no audit.
      return ForMailbox(mailboxId, details => HttpResponseBuilder.BuildResponse(this,
        _exgMailboxTransaction.GetMailboxAutoReplyConfiguration(mailboxId)));
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// The action's answer for the mailbox (its details), run only when the caller has rights over
    /// its organization's owner, as ForOrganization.
    /// </summary>
    private HttpResponseMessage ForMailbox(int mailboxId, Func<ExgMailboxDto, HttpResponseMessage> action)
    {
      var details = _exgMailboxTransaction.GetExgMailboxDetails(mailboxId);
      return ForOrganization(details == null ? 0 : details.OrganizationId, () => action(details));
    }

    /// <summary>
    /// The action's answer, run (for an organization, 0 for none) only when the caller has rights
    /// over the organization's owner, as the journal rules' routes check it: else 500 with the reason.
    /// </summary>
    private HttpResponseMessage ForOrganization(int organizationId, Func<HttpResponseMessage> action)
    {
      var response = organizationId == 0 ? null : UserPermissionValidationService.ValidatePermissions(organizationId, organizationId, _organizationTransaction, _userPermTransaction, organization => action());
      return response == null ? action() : response.Status == AppResponseStatus.Failed
        ? Request.CreateResponse(System.Net.HttpStatusCode.InternalServerError, response) : (HttpResponseMessage)response.Result;
    }

    #endregion
  }

}
