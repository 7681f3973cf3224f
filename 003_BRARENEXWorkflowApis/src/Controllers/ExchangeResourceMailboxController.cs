/*
 * Serves the HTTP API for Exchange resource mailboxes under exchange/resource-mailboxes. Each
 * action copies route values, the body or query DTO and often the caller's integer id from the
 * request principal into a request model, passes it to WithErrorHandling, and turns the returned
 * result into an HttpResponseMessage. Read actions map the returned entities into DTOs here:
 * InjectFrom copies from the mailbox and then from its ExchangeResourceMailboxDetail, owner and
 * manager names are added, and lists are wrapped in PaginatedResultModel. Several read actions
 * answer 404 for a missing mailbox and 401 when CheckRightsToViewObject refuses the caller. Most
 * write actions return only the result's IsSuccess flag. The archive and send-on-behalf writes
 * first load the mailbox by its database id, to set the alias or to reject duplicate recipients
 * with 409.
 */
using BRARENEX.Common.Hooks.Interfaces;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Web.Models.Exchange; 
using System;
using System.Collections.Generic; 
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http; 
using BRARENEX.Web.Models;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Helpers;


namespace BRARENEX.Workflow.Apis.Controllers
{
    /// <summary>
    /// Because the filter attribute sits on the class, it applies to every action below. Every
    /// route is relative to the prefix, and each {id:int:min(1)} segment only matches integers of 1
    /// or more, so a request for id 0 or a negative id never reaches an action.
    /// </summary>
    [ValidateRights]
    [RoutePrefix("exchange/resource-mailboxes")]
    public class ExchangeResourceMailboxController : BaseController

    {
        /// <summary>
        /// Used only to gate read actions through CheckRightsToViewObject, with the mailbox entity
        /// and the caller's id taken from RequestContext.Principal.
        /// </summary>
        private readonly IUserPermissionsTransaction _userPermissionsTransaction;
        /// <summary>
        /// The most widely used collaborator: direct mailbox lookups by database Id, owner-name
        /// resolution, and conversion of related entity lists (send-on-behalf, white and black
        /// lists, permissions, memberships) into ExchangeRecipientDto lists.
        /// </summary>
        private readonly IExgMailboxTransaction _exgMailboxTransaction;
        /// <summary>
        /// Read only in AddExchangeResourceMailbox, where it supplies the email addresses already
        /// used by resource mailboxes in the same organization.
        /// </summary>
        private readonly IExchangeResourceMailboxTransaction _exgResourceMailboxTransaction;
        /// <summary>
        /// Read only in AddExchangeResourceMailbox, to load the organization named by the DTO's
        /// OrganizationId.
        /// </summary>
        private readonly IOrganizationTransaction _organizationTransaction;
        /// <summary>
        /// Reads the public property on every access and caches nothing. If nothing has assigned
        /// UserTransaction, the owner and manager lookups in AddExchangeResourceMailbox will
        /// dereference null.
        /// </summary>
        private IUserTransaction _userTransaction => UserTransaction;

        /// <summary>
        /// The users (owner, manager) a new resource mailbox is given; set by the container.
        /// </summary>
        public IUserTransaction UserTransaction { get; set; }



        /// <summary>
        /// Constructor
        /// </summary> 
        public ExchangeResourceMailboxController( IExgMailboxTransaction imailboxTransaction, IUserPermissionsTransaction userPermTransaction, IExchangeResourceMailboxTransaction exgResourceMailboxTransaction, IOrganizationTransaction organizationTransaction )
        {

            // Four collaborators arrive through the constructor. UserTransaction does not, so it
            // stays null until it is set from outside after construction.
            _exgMailboxTransaction = imailboxTransaction;
            _userPermissionsTransaction = userPermTransaction;
            _exgResourceMailboxTransaction = exgResourceMailboxTransaction;
            _organizationTransaction = organizationTransaction;
        }

        /// <summary>
        /// Add new Exchange Resource Mailbox
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [Audit("ExchangeResourceMailbox", "AddExchangeResourceMailbox", "", "input.DisplayName")]
        [ValidateModel]
        [HttpPost]
        [Route("")]
        public HttpResponseMessage AddExchangeResourceMailbox(ExchangeResourceMailboxDto input)
        {
            // All of the lookups run while the request model is being built, before
            // WithErrorHandling is called. If any of them throws, the dispatch never happens.
            var res = this.WithErrorHandling( new AddExchangeExgMailboxRequestModel()
            { 
                Input = input,
                Organization = _organizationTransaction.Retrieve( x => x.OrganizationId == input.OrganizationId ),
                Owner = _userTransaction.Retrieve( x => x.UserId == input.OwnerId ),
                Manager = _userTransaction.Retrieve( x => x.UserId == input.ManagerId ),
                ApiUserId = this.RequestContext.Principal.Identity.GetUserId<int>(),
                EmailAddresses = _exgResourceMailboxTransaction.RetrieveMany( x => x.OrganizationId == input.OrganizationId )
                    .SelectMany( x => x.ExchangeResourceMailboxDetail.ExchangeResourceMailboxEmails  )
                    .Select( x => x.EmailAddress ).ToList(),
            }); 

            // The created mailbox object from the result is returned with 200, not 201, and no
            // location header is set.
            return Request.CreateResponse(HttpStatusCode.OK, res.ResourceMailbox);
        }

        /// <summary>
        /// Get Exchange Resource Mailbox Details based on the id
        /// </summary>
        /// <param name="exgMailboxId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{exgMailboxId:int:min(1)}", Name = "GetResourceMailboxDetails")]
        public HttpResponseMessage GetResourceMailboxDetails(int exgMailboxId)
        {
            // Only the route id goes into the request model. The permission check below runs after
            // the load, so an unknown id yields 404 before rights are ever considered.
            var res = this.WithErrorHandling(new GetResourceMailboxDetailsRequestModel()
            {
                Id = exgMailboxId,
            });

            // Order matters: the null test must come first, because the rights check and the
            // mapping both dereference res.Mailbox.
            if (res.Mailbox == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound);
            }
            else if (!_userPermissionsTransaction.CheckRightsToViewObject<ExgMailbox>(res.Mailbox, this.RequestContext.Principal.Identity.GetUserId<int>()))
            {
                // Reached when CheckRightsToViewObject, given the ExgMailbox and the caller's id
                // from the principal, returns false.
                return Request.CreateResponse(HttpStatusCode.Unauthorized);
            }
            else
            {
                // Builds the response DTO in two passes. The mailbox's own fields come first, then
                // those of its ExchangeResourceMailboxDetail. Because the detail's injection runs
                // second, its value wins for any property name both sources share.
                ExchangeResourceMailboxDto _exgDto = new ExchangeResourceMailboxDto();
                _exgDto.InjectFrom(res.Mailbox);
                // Assumes ExchangeResourceMailboxDetail is loaded for every resource mailbox. The
                // manager-name line below also reads it without a null test.
                _exgDto.InjectFrom(res.Mailbox.ExchangeResourceMailboxDetail);
                // Set by hand because the entity names these Id, CreatedOn and ModifiedOn, while
                // the DTO names them MailboxId, CreatedDate and ModifiedDate, so injection by name
                // cannot pair them.
                _exgDto.MailboxId = res.Mailbox.Id;
                _exgDto.CreatedDate = res.Mailbox.CreatedOn;
                _exgDto.ModifiedDate = res.Mailbox.ModifiedOn;
                // The summary block repeats owner and manager data for display. The owner name
                // comes from GetObjectOwnerName, not from a navigation property.
                _exgDto.ResourceMailboxPropertySummaryLists.OwnerId = res.Mailbox.OwnerId;
                _exgDto.ResourceMailboxPropertySummaryLists.OwnerName = _exgMailboxTransaction.GetObjectOwnerName(res.Mailbox);
                // Reads the DTO's own ManagerId, so it only holds a value if one of the injections
                // above filled it.
                _exgDto.ResourceMailboxPropertySummaryLists.ManagerId = _exgDto.ManagerId;
                // Joins first and last name with one space, so FirstName "A" and LastName "B" give
                // "A B". If no manager is linked, the name stays null.
                _exgDto.ResourceMailboxPropertySummaryLists.ManagerName = res.Mailbox.ExchangeResourceMailboxDetail.Manager != null ? (res.Mailbox.ExchangeResourceMailboxDetail.Manager.FirstName + " " + res.Mailbox.ExchangeResourceMailboxDetail.Manager.LastName): null;

                // Only this branch returns a body. The two earlier branches return a bare status
                // code.
                return Request.CreateResponse(HttpStatusCode.OK, _exgDto);
            }
        }


        /// <summary>
        /// Get all Exchange Resource Mailbox list with optional filters. 
        /// </summary>
        /// <param name="searchDto"></param>
        /// <returns></returns> 
        [HttpGet]
        [Route("")]
        [ValidateModel]
        public HttpResponseMessage GetAllExchangeResourceMailboxs( [FromUri] ExchangeResourceMailboxSearchDto searchDto )
        {
            // Both the organization id and the full search DTO go into the request model. The
            // result exposes two collections, Mailboxes and FilteredMailboxes, that feed the
            // paging totals below.
            var res = this.WithErrorHandling(new GetAllExchangeMailboxsRequestModel()
            {
                OrgId = searchDto.OrganizationId,
                ApiUserId = this.RequestContext.Principal.Identity.GetUserId<int>(),
                SearchDto = searchDto,
                
            });

            List<ExchangeResourceMailboxDto> _exgDtoList = new List<ExchangeResourceMailboxDto>();
            
            // Both totals are taken before mapping and passed unchanged to PaginatedResultModel.
            // The list itself is built only from FilteredMailboxes.
            var allExchangeMbxCount = res.Mailboxes.Count();
            var filteredExchangeMbxCount = res.FilteredMailboxes.Count();

            // Each entity is mapped exactly as in GetResourceMailboxDetails: injection from the
            // mailbox then from its detail, renamed id and date fields, and owner and manager
            // summary data. A change to one mapping likely belongs in the other as well.
            foreach (var mailbox in res.FilteredMailboxes)
            {
                ExchangeResourceMailboxDto _exgDto = new ExchangeResourceMailboxDto();

                _exgDto.InjectFrom(mailbox);
                _exgDto.InjectFrom(mailbox.ExchangeResourceMailboxDetail);
                _exgDto.MailboxId = mailbox.Id;
                _exgDto.CreatedDate = mailbox.CreatedOn;
                _exgDto.ModifiedDate = mailbox.ModifiedOn; 
                _exgDto.ResourceMailboxPropertySummaryLists.OwnerId = mailbox.OwnerId;
                // GetObjectOwnerName is called once per mailbox inside the loop. A page of n
                // mailboxes therefore makes n owner-name calls.
                _exgDto.ResourceMailboxPropertySummaryLists.OwnerName = _exgMailboxTransaction.GetObjectOwnerName(mailbox);
                _exgDto.ResourceMailboxPropertySummaryLists.ManagerId = _exgDto.ManagerId;
                _exgDto.ResourceMailboxPropertySummaryLists.ManagerName = mailbox.ExchangeResourceMailboxDetail.Manager != null ? (mailbox.ExchangeResourceMailboxDetail.Manager.FirstName + " " + mailbox.ExchangeResourceMailboxDetail.Manager.LastName) : null;
 
                _exgDtoList.Add(_exgDto); 
            }

            // Page and PageSize are echoed from the query string together with the two counts
            // taken before the loop.
            var resultpaginated = new PaginatedResultModel<ExchangeResourceMailboxDto>(_exgDtoList,
                searchDto.Page,
                searchDto.PageSize,
                allExchangeMbxCount,
                filteredExchangeMbxCount
                );

            return Request.CreateResponse(HttpStatusCode.OK, resultpaginated);

        }

     
        /// <summary>
        /// Enable or Disable an existing Exchange Resource Mailbox based on the id 
        /// </summary>
        /// <param name="exgMailboxId"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        [ValidateModel]
        [HttpPut]
        [Route("{exgMailboxId:int:min(1)}/enable-disable")]
        [Audit("ExchangeResourceMailbox", "UpdateExchangeResourceMailbox", "exgMailboxId", "")]
        public HttpResponseMessage UpdateExchangeResourceMailbox(int exgMailboxId, ExgMailboxEnableDisableDto input)
        {
            // The route id and the enable or disable DTO travel together in the request model. The
            // response body is only the boolean IsSuccess.
            var res = this.WithErrorHandling(new UpdateExchangeExgMailboxStatusRequestModel
            {
                ExgMailboxId = exgMailboxId,
                Input = input
            });
            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess); 
        }


        /// <summary>
        /// Delete an existing Exchange Resource Mailbox based on the id
        /// </summary>
        /// <param name="exgMailboxId"></param>
        /// <returns></returns> 
        [Route("{exgMailboxId:int:min(1)}")]
        [Audit("ExchangeResourceMailbox", "DeleteExchangeResourceMailbox", "exgMailboxId", "")]
        [HttpDelete]
        public HttpResponseMessage DeleteExchangeResourceMailbox(int exgMailboxId)
        {
            // The caller's id goes along with the mailbox id.
            var res = this.WithErrorHandling(new DeleteExchangeExgMailboxRequestModel()
            {
                ResourcesMailboxId = exgMailboxId,
                ApiUserId = this.RequestContext.Principal.Identity.GetUserId<int>()
            });
            // The result is never inspected here. A plain 200 with no body is sent once
            // WithErrorHandling returns.
            return Request.CreateResponse(HttpStatusCode.OK);
        }

        /// <summary>
        /// Request to create archive for the mailbox.
        /// </summary>
        /// <param name="arcMbxDet"></param>
        /// <returns></returns> 
        [HttpPost]
        [Audit("ExchangeResourceMailbox", "AddArchiveResourceMailbox", "mailboxId", "")]
        [ValidateModel]
        [Route("{mailboxId:int:min(1)}/archive-mailbox")]
        public HttpResponseMessage AddArchiveResourceMailbox(int mailboxId, CreateArchiveMailboxDto arcMbxDet)
        {
            //WX-2012 : Fix - When archiving a mailbox, use the database Id of the mailbox. 
            var exgmailbox = _exgMailboxTransaction.Retrieve(x => x.Id == mailboxId);
            // The mailbox is loaded by its database Id through the mailbox transaction before
            // anything is dispatched. An unknown id returns 404 and no archive request is sent.
            if (exgmailbox == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound);
            }
            // Overwrites whatever Alias the client sent with the stored AdUsername. The request
            // model below carries only the DTO, not mailboxId, so this alias is the only link from
            // the request to this mailbox.
            arcMbxDet.Alias = exgmailbox.AdUsername;

            // Runs only after the alias substitution above. Reordering these steps would send the
            // client-supplied alias instead.
            var res = this.WithErrorHandling(new UpdateArchivalMbxRequestModel
            {
                Input = arcMbxDet
            });
            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
        }


        /// <summary>
        /// Get the archival  status and automapping  status of exchange mailbox
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <returns></returns> 
        [Route("{mailboxId:int:min(1)}/archive-mailbox")]
        [HttpGet]
        public HttpResponseMessage GetArchiveResourceMailboxSettings(int mailboxId)
        {
            // There is no null test or rights check here. Whatever ArchiveMbxDetail the result
            // holds, null included, is serialized with 200.
            var res = this.WithErrorHandling(new GetarcsrMbxSettingsRequestModel()
            {
                MailboxId = mailboxId
            });
            return Request.CreateResponse(HttpStatusCode.OK, res.ArchiveMbxDetail);
        }

        /// <summary>
        /// request to update archive for the exchange mailbox
        /// </summary>
        /// <param name="arcMbxDet"></param>
        /// <returns></returns> 
        [ValidateModel]
        [HttpPut]
        [Route("{mailboxId:int:min(1)}/archive-mailbox")]
        [Audit("ExchangeResourceMailbox", "UpdateArchiveResourceMailbox", "mailboxId", "")]
        public HttpResponseMessage UpdateArchiveResourceMailbox(int mailboxId, UpdateArchiveMailboxDto arcMbxDet)
        {
            //WX-2012 : Fix - When archiving a mailbox, use the database Id of the mailbox. 
            var exgmailbox = _exgMailboxTransaction.Retrieve(x => x.Id == mailboxId);
            // Does the same database-id lookup and alias substitution as
            // AddArchiveResourceMailbox, here applied to the update DTO before dispatch.
            if (exgmailbox == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound);
            }
            // The DTO itself is changed in place, so the value the client sent is lost from this
            // point on.
            arcMbxDet.Alias = exgmailbox.AdUsername;

            var res = this.WithErrorHandling(new UpdateArchUsrMbxRequestModel
            {
                Input = arcMbxDet
            });
            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
        }


        /// <summary>
        /// To enable or disable archival  mailbox for the exchange mailbox
        /// </summary>
        /// <param name="arcMbxDet"></param>
        /// <returns></returns>
        [ValidateModel]
        [Audit("ExchangeResourceMailbox", "UpdateArchiveResourceMailboxStatus", "mailboxId", "")]
        [HttpPut]
        [Route("{mailboxId:int:min(1)}/archive-mailbox/enable-disable")]
        public HttpResponseMessage UpdateArchiveResourceMailboxStatus(int mailboxId, UpdateArchiveMailboxStatusDto arcMbxDet)
        {
            //WX-2012 : Fix - When archiving a mailbox, use the database Id of the mailbox. 
            var exgmailbox = _exgMailboxTransaction.Retrieve(x => x.Id == mailboxId);
            // Follows the same lookup, 404 and alias substitution pattern used by the other two
            // archive writes, this time for the enable or disable status DTO.
            if (exgmailbox == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound);
            }
            arcMbxDet.Alias = exgmailbox.AdUsername;

            var res = this.WithErrorHandling(new UpdateArchUsrMbxSttsRequestModel
            {
                Input = arcMbxDet
            });
            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
        }

        /// <summary>
        /// This API is for Updating General Properties for
        /// Exchange Resource Mailbox
        /// </summary> 
        [Audit("ExchangeResourceMailbox", "UpdateExchangeResourceMailboxGeneralProperties", "exgMailboxId", "")]
        [ValidateModel]
        [HttpPut]
        [Route("{mailboxId:int:min(1)}/general-properties")]
        public HttpResponseMessage UpdateExchangeResourceMailboxGeneralProperties(int mailboxId, UpdateUserGeneralPropertiesDto input)
        {
            // The route id and the general-properties DTO are passed together. The response
            // carries the result's ResourceMailbox object, not a boolean.
            var res = this.WithErrorHandling(new UpdateExchangeResourceMailboxGeneralPropertiesRequestModel()
            {
                ResourceMailboxId = mailboxId,
                Input = input
            }); 
            return Request.CreateResponse(HttpStatusCode.OK, res.ResourceMailbox);
        }

        /// <summary>
        /// This API is for Getting General Properties for Exchange Resource Mailbox
        /// </summary> 
        /// <returns></returns>
        [HttpGet]
        [Route("{mailboxId:int:min(1)}/general-properties", Name = "GetExchangeResourceMailboxGeneralProperties")]
        public HttpResponseMessage GetExchangeResourceMailboxGeneralProperties(int mailboxId)
        {
            // The request model holds only the id. Neither a rights check nor a 401 branch
            // follows, just the 404 test.
            var res = this.WithErrorHandling(new GetExchangeResourceMailboxGeneralPropertiesRequestModel()
            {
                ResourceMailboxId = mailboxId,
            });
            if (res.ResourceMailbox == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound);
            }
            // Uses the same two-pass injection as the details endpoint: mailbox first, then
            // detail, with the detail's values winning on shared names.
            var exgResourceMailboxGeneralProperties = new ResourceMailboxGeneralPropertiesDto();
            exgResourceMailboxGeneralProperties.InjectFrom(res.ResourceMailbox);
            exgResourceMailboxGeneralProperties.InjectFrom(res.ResourceMailbox.ExchangeResourceMailboxDetail);

            // The locations list comes from an extension on the mailbox entity, not from
            // injection, because it fills a nested collection inside the organisation-details
            // block.
            exgResourceMailboxGeneralProperties.ResourceMailboxGeneralPropertyOrganisationDetailsList.LocationsList = res.ResourceMailbox.ConvertToResourceMailboxGeneralPropertiesLocationsList();

            exgResourceMailboxGeneralProperties.ResourceMailboxGeneralPropertyOrganisationDetailsList.ManagerId = res.ResourceMailbox.ExchangeResourceMailboxDetail.ManagerId;
            // Builds the manager name as "First Last", or null when no manager is linked.
            // ManagerId is copied from the detail even when it is null.
            exgResourceMailboxGeneralProperties.ResourceMailboxGeneralPropertyOrganisationDetailsList.ManagerName =  res.ResourceMailbox.ExchangeResourceMailboxDetail.Manager != null ? res.ResourceMailbox.ExchangeResourceMailboxDetail.Manager.FirstName + " " +  res.ResourceMailbox.ExchangeResourceMailboxDetail.Manager.LastName : null;

            return Request.CreateResponse(HttpStatusCode.OK, exgResourceMailboxGeneralProperties);
        }



        /// <summary>
        /// This API is for Getting Advanced Properties for Exchange Resource Mailbox
        /// </summary> 
        /// <returns></returns>
        [HttpGet]
        [Route("{mailboxId:int:min(1)}/advanced-properties", Name = "GetExchangeResourceMailboxAdvancedProperties")]
        public HttpResponseMessage GetExchangeResourceMailboxAdvancedProperties(int mailboxId)
        {
            // The mailbox and its Organization must both be present, since the size limits and the
            // delegate limit below are read from the organization.
            var res = this.WithErrorHandling(new GetExchangeResourceMailboxAdvancedPropertiesRequestModel()
            {
                ResourceMailboxId = mailboxId,
            });

            // Guards the two references used below. ExchangeResourceMailboxDetail and
            // Organization.ExchangeOrganizationDetail are dereferenced without a test.
            if (res.ResourceMailbox == null || res.ResourceMailbox.Organization == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound);
            }
            var userMailboxAdvProperties = new UserMailboxAdvancedPropertiesListDto();
            userMailboxAdvProperties.Id = res.ResourceMailbox.Id;

            // Keeps the text before the first space and parses it as an integer, so a stored value
            // of "35 MB" becomes 35. If that leading token is not numeric, Convert.ToInt32 throws
            // FormatException. If the string is null, Split throws.
            userMailboxAdvProperties.SendReceiveRestrictionSizeMBs.MsOffice365MaxReceiveMBs = Convert.ToInt32(res.ResourceMailbox.Organization.Office365MailboxMaxReceiveSize.Split(' ')[0]);
            userMailboxAdvProperties.SendReceiveRestrictionSizeMBs.MsOffice365MaxSendMBs = Convert.ToInt32(res.ResourceMailbox.Organization.Office365MailboxMaxSendSize.Split(' ')[0]);
            userMailboxAdvProperties.SendReceiveRestrictionSizeMBs.STNdOffice365MaxReceiveMBs = Convert.ToInt32(res.ResourceMailbox.Organization.Stndardo365MailboxMaxReceiveSize.Split(' ')[0]);
            userMailboxAdvProperties.SendReceiveRestrictionSizeMBs.STNdOffice365MaxSendMBs = Convert.ToInt32(res.ResourceMailbox.Organization.Stndardo365MailboxMaxSendSize.Split(' ')[0]);
            // These two organization values are passed straight to Convert.ToInt32 with no
            // splitting, unlike the four above.
            userMailboxAdvProperties.SendReceiveRestrictionSizeMBs.EXq2MaxReceiveMBs = Convert.ToInt32(res.ResourceMailbox.Organization.Exq2ServerMaxReceiveSize);
            userMailboxAdvProperties.SendReceiveRestrictionSizeMBs.EXq2MaxSendMBs = Convert.ToInt32(res.ResourceMailbox.Organization.Exq2ServerMaxSendSize);


            // Set on the outer DTO. The injections below only fill the nested
            // ExchangeMailboxProperty.
            userMailboxAdvProperties.CanOmitExchangeMailboxFromAddressList = res.ResourceMailbox.ExchangeResourceMailboxDetail.CanOmitExchangeMailboxFromAddressList;

            // A fresh nested DTO is created and filled from the mailbox and then its detail. The
            // quota values copied in may be replaced by the conversions that follow.
            userMailboxAdvProperties.ExchangeMailboxProperty = new UserMailboxPropertyDto();
            userMailboxAdvProperties.ExchangeMailboxProperty.InjectFrom(res.ResourceMailbox);
            userMailboxAdvProperties.ExchangeMailboxProperty.InjectFrom(res.ResourceMailbox.ExchangeResourceMailboxDetail);

            // Only replaces the injected warning quota when the stored value is non-null.
            // Otherwise the injected value stands.
            if (res.ResourceMailbox.ExchangeResourceMailboxDetail.IssueWarningQuotaInKB != null)
            {
                // Divides by 1048576 and rounds to two decimals, then multiplies by 1000. For
                // example, 1572864 becomes 1.50 and then 1500, and 1000000 becomes 0.95 and then
                // 950. Rounding happens before the scaling, so the result is always a multiple of
                // 10.
                userMailboxAdvProperties.ExchangeMailboxProperty.IssueWarningQuotaInKB = Math.Round(Convert.ToDecimal(res.ResourceMailbox.ExchangeResourceMailboxDetail.IssueWarningQuotaInKB) / (1048576), 2);
                userMailboxAdvProperties.ExchangeMailboxProperty.IssueWarningQuotaInKB = userMailboxAdvProperties.ExchangeMailboxProperty.IssueWarningQuotaInKB * 1000;
            }
            if (res.ResourceMailbox.ExchangeResourceMailboxDetail.ProhibitSendQuotaInKB != null)
            {
                // Both send quotas are recomputed only inside this block. When
                // ProhibitSendQuotaInKB is null, ProhibitSendReceiveQuotaInKB keeps the value the
                // injection gave it. ProhibitSendQuotaInKB is divided without Math.Round, whereas
                // the send-receive value gets the same round-then-times-1000 steps as the warning
                // quota.
                userMailboxAdvProperties.ExchangeMailboxProperty.ProhibitSendQuotaInKB = (double)((res.ResourceMailbox.ExchangeResourceMailboxDetail.ProhibitSendQuotaInKB) / (1048576));
                userMailboxAdvProperties.ExchangeMailboxProperty.ProhibitSendReceiveQuotaInKB = Math.Round(Convert.ToDecimal(res.ResourceMailbox.ExchangeResourceMailboxDetail.ProhibitSendReceiveQuotaInKB) / (1048576), 2);
                // The multiplication by 1000 comes after the division above, so each stored value
                // goes through divide, optionally round, then scale, in that order.
                userMailboxAdvProperties.ExchangeMailboxProperty.ProhibitSendQuotaInKB = userMailboxAdvProperties.ExchangeMailboxProperty.ProhibitSendQuotaInKB * 1000;
                userMailboxAdvProperties.ExchangeMailboxProperty.ProhibitSendReceiveQuotaInKB = userMailboxAdvProperties.ExchangeMailboxProperty.ProhibitSendReceiveQuotaInKB * 1000;
            }


            // The PIN is copied from the detail onto the outer DTO.
            userMailboxAdvProperties.UmMailboxPin = res.ResourceMailbox.ExchangeResourceMailboxDetail.UmMailboxPin;
            // The delegate limit is the organization-wide value from ExchangeOrganizationDetail,
            // not a per-mailbox setting.
            userMailboxAdvProperties.MailboxRightsLimitsInOrganization = res.ResourceMailbox.Organization.ExchangeOrganizationDetail.UserDelegateLimit;


            userMailboxAdvProperties.ExchangeMailboxProperty.OwnerName = _exgMailboxTransaction.GetObjectOwnerName(res.ResourceMailbox);
            // Unlike the details and general-properties endpoints, a missing manager gives an
            // empty string here rather than null.
            userMailboxAdvProperties.ExchangeMailboxProperty.ManagerName = res.ResourceMailbox.ExchangeResourceMailboxDetail.Manager != null ? res.ResourceMailbox.ExchangeResourceMailboxDetail.Manager.FirstName + " " + res.ResourceMailbox.ExchangeResourceMailboxDetail.Manager.LastName : "";



            return Request.CreateResponse(HttpStatusCode.OK, userMailboxAdvProperties);
        }


        /// <summary>
        /// This API is for Updating Advanced Properties for
        /// Exchange Resource Mailbox
        /// </summary> 
        [ValidateModel]
        [HttpPut]
        [Audit("ExchangeResourceMailbox", "UpdateExchangeResourceMailboxAdvancedProperties", "mailboxId", "")]
        [Route("{mailboxId:int:min(1)}/advanced-properties")]
        public HttpResponseMessage UpdateExchangeResourceMailboxAdvancedProperties(int mailboxId, UserMailboxAdvancedPropertiesDto input)
        {
            // Only the body DTO goes into the request model. mailboxId is bound from the route but
            // not copied into it.
            var res = this.WithErrorHandling(new UpdateExchangeResourceMailboxAdvancedPropertiesRequestModel()
            {
                ResourceMailboxDto = input
            });
            return Request.CreateResponse(HttpStatusCode.OK, res.ResourceMailbox);
        }






        /// <summary>
        /// Get Exchange Resource Mailbox Email Address list.
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("{mailboxId:int:min(1)}/email-addresses")]
        public HttpResponseMessage GetResourceMailboxEmailAddresses(int mailboxId)
        {
            // Loads the mailbox by the route id. The checks below follow the same
            // not-found-then-rights order as GetResourceMailboxDetails.
            var res = this.WithErrorHandling(new GetExchangeResourceMailboxRequestModel()
            {
                ResourceMailboxId = mailboxId,
            });

            if (res.ResourceMailbox == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound);
            }
            else if (!_userPermissionsTransaction.CheckRightsToViewObject<ExgMailbox>(res.ResourceMailbox, this.RequestContext.Principal.Identity.GetUserId<int>()))
            {
                return Request.CreateResponse(HttpStatusCode.Unauthorized);
            }
            // The email rows are converted by an extension on the mailbox entity into
            // UserMailboxEmailAddressDto items.
            var emailaddresses = res.ResourceMailbox.ConvertToExchaneResourceMailboxEmailAddressDtoLists();

            // The whole address list is returned in one result, with zero passed for page, page
            // size and both counts. The same zero pattern is used by the other recipient lists in
            // this controller.
            var resultpaginated = new PaginatedResultModel<UserMailboxEmailAddressDto>(emailaddresses,
               0,
               0,
               0,
               0
               );
            return Request.CreateResponse(HttpStatusCode.OK, resultpaginated);
        }

        /// <summary>
        /// Add email addresses to Exchange Resource Mailbox 
        /// </summary>
        /// <param name="mbxDet"></param>
        /// <returns></returns>
        [ValidateModel]
        [HttpPost]
        [Audit("ExchangeResourceMailbox", "AddResourceMailboxEmailAddresses", "mailboxId", "")]
        [Route("{mailboxId:int:min(1)}/email-addresses")]
        public HttpResponseMessage AddResourceMailboxEmailAddresses(int mailboxId, AddUserMailboxEmailAddressDto mbxDet)
        { 
            // The address and its primary flag are copied from the body one by one, not passed as
            // the DTO.
            var res = this.WithErrorHandling(new AddResourceMailboxEmailRequestModel()
            {
                MailboxId = mailboxId,
                EmailAddress = mbxDet.EmailAddress,
                IsPrimaryAddress = mbxDet.IsPrimaryAddress
            }); 

            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
        }

        /// <summary>
        /// Delete email addresses to Exchange Resource Mailbox 
        /// </summary>
        /// <param name="mbxDet"></param>
        /// <returns></returns>
        [HttpDelete]
        [Route("{mailboxId:int:min(1)}/email-addresses")]
        [Audit("ExchangeResourceMailbox", "DeleteResourceMailboxEmailAddresses", "mailboxId", "")]
        [ValidateModel]
        public HttpResponseMessage DeleteResourceMailboxEmailAddresses(int mailboxId, [FromUri]DeleteUserMailboxEmailAddressDto mbxDet)
        {
            // The DTO is bound from the query string ([FromUri]) on this DELETE, and only its
            // EmailAddress is forwarded.
            var res = this.WithErrorHandling(new DeleteResourceMailboxEmailRequestModel()
            {
                MailboxId = mailboxId,
                EmailAddress = mbxDet.EmailAddress
            });

            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
        }

        /// <summary>
        /// Set Primary Email for Exchange Mailbox 
        /// </summary>
        /// <param name="mbxDet"></param>
        /// <returns></returns>
        [ValidateModel]
        [HttpPut]
        [Audit("ExchangeResourceMailbox", "SetPrimaryEmailAddresses", "mailboxId", "")]
        [Route("{mailboxId:int:min(1)}/email-addresses")]
        
        public HttpResponseMessage SetPrimaryEmailAddresses(int mailboxId, SetPrimaryEmailAddressDto mbxDet)
        {
            // Only the DTO is forwarded. mailboxId serves the route but is not placed in the
            // request model.
            var res = this.WithErrorHandling(new SetPrimaryEmailAddressRequestModel()
            {
                Input = mbxDet,

            });
            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
        }

        /// <summary>
        /// Get all Send On Behalf Users from Exchange Resource Mailbox
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <returns></returns>
        [HttpGet]
        [ValidateModel]
        [Route("{mailboxId:int:min(1)}/send-on-behalf")]
        public HttpResponseMessage GetResourceMailboxSendOnBehalfUsers(int mailboxId)
        {
            // This get only tests for a missing mailbox. No CheckRightsToViewObject call follows
            // before the list is built.
            var res = this.WithErrorHandling(new GetExgUserMbxSendOnBehalfRequestModel()
            {
                MailboxId = mailboxId,
            });


            if (res.ResourceMailbox == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound);
            }


            List<ExchangeRecipientDto> _exgDtoList = new List<ExchangeRecipientDto>();
            // Converts only the user send-on-behalf rows. The group and mailbox send-on-behalf
            // collections used by the add action are not read here.
            List<ExchangeRecipientDto> exgDtoRetrieved = _exgMailboxTransaction.RetrieveMailboxSendOnBehalfUsersToMailboxDto(res.ResourceMailbox.ExchangeMailboxSendOnBehalves.ToList());

            // Copies the converted items one by one into a new list, which is then wrapped with
            // zero paging values.
            foreach (var _exgDto in exgDtoRetrieved)
            {
                _exgDtoList.Add(_exgDto);
            }



            var resultpaginated = new PaginatedResultModel<ExchangeRecipientDto>(_exgDtoList,
                0,
                0,
                0,
                0
                );

            return Request.CreateResponse(HttpStatusCode.OK, resultpaginated);
        }


        /// <summary>
        /// Add Send On Behalf Users to Exchange Resource Mailbox
        /// </summary>
        /// <param name="mbxDet"></param> 
        /// <returns></returns>
        [Route("{mailboxId:int:min(1)}/send-on-behalf")]
        [Audit("ExchangeResourceMailbox", "AddResourceMailboxSendOnBehalfUsers", "mailboxId", "")]
        [ValidateModel]
        [HttpPut]
        public HttpResponseMessage AddResourceMailboxSendOnBehalfUsers(int mailboxId, ExchangeRecipientListDto mbxDet)
        {

            // Loads the mailbox directly by database Id, without WithErrorHandling, so the
            // duplicate test below can run against its current send-on-behalf entries.
            var exgMailbox = _exgMailboxTransaction.Retrieve(x => x.Id == mailboxId);
            if (exgMailbox == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound);
            }
            // Gathers the UserHexguid of every existing send-on-behalf entry, whether it is a
            // user, a group or a mailbox, into one list, which the duplicate test then searches.
            var usrList = new List<string>();
            if (exgMailbox.ExchangeMailboxSendOnBehalves.Any()) {
                usrList.AddRange(exgMailbox.ExchangeMailboxSendOnBehalves.Select(x => x.UserHexguid));
            }
            if (exgMailbox.ExchangeMailboxSendOnBehalfGroups.Any())
            {
                usrList.AddRange(exgMailbox.ExchangeMailboxSendOnBehalfGroups.Select(x => x.UserHexguid));
            }
            if (exgMailbox.ExchangeMailboxSendOnBehalfMailboxes.Any())
            {
                usrList.AddRange(exgMailbox.ExchangeMailboxSendOnBehalfMailboxes.Select(x => x.UserHexguid));
            }


            // One clash rejects the whole request. If the existing entries hold g1 and g2 and the
            // body holds g2 and g3, nothing is added, g3 included, and the response is 409.
            if(mbxDet.Recipients.Any(x=>usrList.Contains(x.UserHexguid)))
            {
                // Picks out only the clashing recipients so that their names can be reported.
                var filteredList = mbxDet.Recipients.Where(x => usrList.Contains(x.UserHexguid));
                List<string> users = new List<string>();
                foreach(var fd in filteredList)
                {
                    users.Add(fd.UserName); 
                 }
                // The message lists the clashing recipients' UserName values joined by commas with
                // no spaces, for example "Send On Behalf already available for a,b".
                return Request.CreateResponse(HttpStatusCode.Conflict,string.Format(@"Send On Behalf already available for {0}", string.Join(",", users)));
            }else
            {
                // Reached only when no recipient's UserHexguid already occurs on the mailbox. The
                // full recipient list is then passed on with the mailbox id.
                var res = this.WithErrorHandling(new AddExchangeResourceMailboxSendOnBehalfUserRequestModel
                {
                    MailboxId = mailboxId,
                    SendOnBehalfUsers = mbxDet
                });

                return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
            }

           


        }

        /// <summary>
        /// Remove Send On Behalf Users to Exchange Resource Mailbox
        /// </summary>
        /// <param name="mbxDet"></param> 
        /// <returns></returns>
        [HttpDelete]
        [Route("{mailboxId:int:min(1)}/send-on-behalf")]
        [ValidateModel]
        [Audit("ExchangeResourceMailbox", "RemoveResourceMailboxSendOnBehalfUsers", "mailboxId", "")]
        public HttpResponseMessage RemoveResourceMailboxSendOnBehalfUsers(int mailboxId, [FromBody]ExchangeRecipientListDto mbxDet)
        {
            // The recipient list is read from the body even though this is a DELETE request
            // ([FromBody]).
            var res = this.WithErrorHandling(new RemoveExchangeResourceMailboxSendOnBehalfUserRequestModel
            {
                MailboxId = mailboxId,
                SendOnBehalfUsers = mbxDet
            });

            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
        }

        /// <summary>
        ///  Get Exchange mailbox Accept Senders 
        /// </summary>
        /// <param name="mailboxId"></param> 
        /// <returns></returns>
        [HttpGet]
        [ValidateModel]
        [Route("{mailboxId:int:min(1)}/accepted-senders")]
        public HttpResponseMessage GetResourceMailboxAcceptedSenders(int mailboxId)
        {
            // Accepted senders are read from the mailbox's white-list rows after the not-found and
            // rights checks.
            var res = this.WithErrorHandling(new GetExgResourceMbxAcceptedSendersRequestModel()
            {
                MailboxId = mailboxId,
            });

            if (res.Mailbox == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound);
            }
            // Runs only after the null test above, because CheckRightsToViewObject is given
            // res.Mailbox directly.
            if (!_userPermissionsTransaction.CheckRightsToViewObject<ExgMailbox>(res.Mailbox, RequestContext.Principal.Identity.GetUserId<int>()))
            {
                return Request.CreateResponse(HttpStatusCode.Unauthorized);
            }

            List<ExchangeRecipientDto> _exgDtoList = new List<ExchangeRecipientDto>();

            // Converts the white-list rows into recipients, which are then copied into a new list
            // and returned with zero paging values.
            var exgDtoRetrieved = _exgMailboxTransaction.RetrieveAllMailboxWhiteListDtoToExchangeRecipient(res.Mailbox.ExchangeMailboxWhiteLists.ToList());


            foreach (ExchangeRecipientDto mWLDto in exgDtoRetrieved)
            {
                _exgDtoList.Add(mWLDto);
            }


            // Paging values are all zero here, as in the other recipient-list endpoints, so the
            // whole list goes back in one response.
            var resultpaginated = new PaginatedResultModel<ExchangeRecipientDto>(_exgDtoList,
                0,
                0,
                0,
                0
                );

            return Request.CreateResponse(HttpStatusCode.OK, resultpaginated);
        }


        /// <summary>
        /// Add Users to Exchange Resource Mailbox Accepted Sender
        /// </summary>
        /// <param name="mbxDet"></param> 
        /// <returns></returns>
        [HttpPut]
        [ValidateModel]
        [Route("{mailboxId:int:min(1)}/accepted-senders")]
        [Audit("ExchangeResourceMailbox", "AddResourceMailboxAcceptedSenders", "mailboxId", "")]
        public HttpResponseMessage AddResourceMailboxAcceptedSenders(int mailboxId, ExchangeRecipientListDto mbxDet)
        {
            // The recipient list and the mailbox id are forwarded as they are. There is no
            // duplicate pre-check like the one in AddResourceMailboxSendOnBehalfUsers.
            var resf = this.WithErrorHandling(new AddExgResourceMbxAcceptedSendersRequestModel
            {
                MailboxId = mailboxId,
                Input = mbxDet

            });

            return Request.CreateResponse(HttpStatusCode.OK, resf.IsSuccess);
        }

        /// <summary>
        /// Remove User from Exchange Resource Mailbox from Accepted Sender
        /// </summary>
        /// <param name="mbxDet"></param> 
        /// <returns></returns>
        [HttpDelete]
        [ValidateModel]
        [Route("{mailboxId:int:min(1)}/accepted-senders")]
        [Audit("ExchangeResourceMailbox", "RemoveResourceMailboxAcceptedSenders", "mailboxId", "")]
        public HttpResponseMessage RemoveResourceMailboxAcceptedSenders(int mailboxId, [FromBody]ExchangeRecipientListDto mbxDet)
        {
            // Removal takes its recipient list from the request body.
            var res = this.WithErrorHandling(new RemoveExgResourceMbxAcceptedSendersRequestModel
            {
                MailboxId = mailboxId,
                Input = mbxDet
            });

            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
        }


        /// <summary>
        /// Get Exchange mailbox Rejected Senders 
        /// </summary>
        /// <param name="mailboxId"></param> 
        /// <returns></returns>
        [HttpGet]
        [Route("{mailboxId:int:min(1)}/rejected-senders")]
        public HttpResponseMessage GetResourceMailboxRejectedSenders(int mailboxId)
        {
            // Rejected senders are read from the mailbox's black-list rows, using the same
            // not-found-then-rights order.
            var res = this.WithErrorHandling(new GetExgResourceMbxRejectedSendersRequestModel()
            {
                MailboxId = mailboxId,
            });


            if (res.Mailbox == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound);
            }
            if (!_userPermissionsTransaction.CheckRightsToViewObject<ExgMailbox>(res.Mailbox, RequestContext.Principal.Identity.GetUserId<int>()))
            {
                return Request.CreateResponse(HttpStatusCode.Unauthorized);
            }

            List<ExchangeRecipientDto> _exgDtoList = new List<ExchangeRecipientDto>();

            // Converts the black-list rows in the same way the accepted-senders endpoint converts
            // white-list rows.
            var exgDtoRetrieved = _exgMailboxTransaction.RetrieveAllMailboxBlackListDtoToExchangeRecipient(res.Mailbox.ExchangeMailboxBlackLists.ToList());


            foreach (ExchangeRecipientDto mWLDto in exgDtoRetrieved)
            {
                _exgDtoList.Add(mWLDto);
            }


            var resultpaginated = new PaginatedResultModel<ExchangeRecipientDto>(_exgDtoList,
                0,
                0,
                0,
                0
                );

            return Request.CreateResponse(HttpStatusCode.OK, resultpaginated);
        }


        /// <summary>
        /// Add Recicipient to Exchange Resource Mailbox to Rejected Sender
        /// </summary>
        /// <param name="mbxDet"></param> 
        /// <returns></returns>
        [HttpPut]
        [ValidateModel]
        [Audit("ExchangeResourceMailbox", "AddResourceMailboxRejectedSenders", "mailboxId", "")]
        [Route("{mailboxId:int:min(1)}/rejected-senders")]
        public HttpResponseMessage AddResourceMailboxRejectedSenders(int mailboxId, ExchangeRecipientListDto mbxDet)
        {
            var res = this.WithErrorHandling(new AddExgResourceMbxRejectedSendersRequestModel
            {
                MailboxId = mailboxId,
                Input = mbxDet
            });

            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
        }
        /// <summary>
        /// Remove Recipient from Exchange Resource Mailbox to Rejected Sender
        /// </summary>
        /// <param name="mbxDet"></param> 
        /// <returns></returns>
        [ValidateModel]
        [Audit("ExchangeResourceMailbox", "RemoveResourceMailboxRejectedSenders", "mailboxId", "")]
        [Route("{mailboxId:int:min(1)}/rejected-senders")]
        [HttpDelete]
        public HttpResponseMessage RemoveResourceMailboxRejectedSenders(int mailboxId, [FromBody]ExchangeRecipientListDto mbxDet)
        {
            var res = this.WithErrorHandling(new RemoveExgResourceMbxRejectedSendersRequestModel
            {
                MailboxId = mailboxId,
                Input = mbxDet
            });
            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
        }


        /// <summary>
        /// Get Exchange Resource Mailbox Permission Users for Full Access Permissions 
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [ValidateModel]
        [Route("{mailboxId:int:min(1)}/full-access-permissions")]
        public HttpResponseMessage GetUserFullAccessPermission(int mailboxId)
        {
            // Full-access holders are read from ExchangeMailboxFullAccessPermissions after the
            // not-found and rights checks.
            var res = this.WithErrorHandling(new GetExgResourceMbxFullAccessPermissionRequestModel()
            {
                MailboxId = mailboxId
            });

            if (res.Mailbox == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound);
            }
            if (!_userPermissionsTransaction.CheckRightsToViewObject<ExgMailbox>(res.Mailbox, RequestContext.Principal.Identity.GetUserId<int>()))
            {
                return Request.CreateResponse(HttpStatusCode.Unauthorized);
            }

            List<ExchangeRecipientDto> _exgDtoList = new List<ExchangeRecipientDto>();

            // The converted full-access recipients are copied one by one into the returned list.
            var exgDtoRetrieved = _exgMailboxTransaction.RetrieveAllMailboxFullAccessPermissionDtoToExchangeRecipient(res.Mailbox.ExchangeMailboxFullAccessPermissions.ToList());


            foreach (ExchangeRecipientDto mWLDto in exgDtoRetrieved)
            {
                _exgDtoList.Add(mWLDto);
            }

            var resultpaginated = new PaginatedResultModel<ExchangeRecipientDto>(_exgDtoList,
                0,
                0,
                0,
                0
                );

            return Request.CreateResponse(HttpStatusCode.OK, resultpaginated);
        }

        /// <summary>
        /// Add Users for Exchange Resource Mailbox  Permission for Full Access
        /// </summary>
        /// <param name="mbxDet"></param>         
        /// <returns></returns>
        [HttpPut]
        [ValidateModel]
        [Audit("ExchangeResourceMailbox", "AddUserFullAccessPermission", "mailboxId", "")]
        [Route("{mailboxId:int:min(1)}/full-access-permissions")]
        public HttpResponseMessage AddUserFullAccessPermission(int mailboxId, ExchangeRecipientListDto mbxDet)
        {
            // Forwarded without the caller's id, unlike the send-as writes below, which include
            // ApiUserId.
            var res = this.WithErrorHandling(new AddExgResourceMbxFullAccessPermissionRequestModel
            {
                MailboxId = mailboxId,
                Input = mbxDet
            });

            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
        }

        /// <summary>
        /// Remove Users for Exchange Resource Mailbox Permission for Full Access
        /// </summary>
        /// <param name="mbxDet"></param>       
        /// <returns></returns>
        [HttpDelete]
        [ValidateModel]
        [Audit("ExchangeResourceMailbox", "RemoveUserFullAccessPermission", "mailboxId", "")]
        [Route("{mailboxId:int:min(1)}/full-access-permissions")]
        public HttpResponseMessage RemoveUserFullAccessPermission(int mailboxId, [FromBody]ExchangeRecipientListDto mbxDet)
        {
            // The body recipients and the mailbox id are passed on to be removed from full access.
            var res = this.WithErrorHandling(new RemoveExgResourceMbxFullAccessPermissionRequestModel
            {
                MailboxId = mailboxId,
                Input = mbxDet
            });

            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
        }



        /// <summary>
        /// Add Users for Exchange Resource Mailbox  Permission for Send-As
        /// </summary>
        /// <param name="mbxDet"></param>  
        /// <returns></returns>
        [HttpPut]
        [ValidateModel]
        [Audit("ExchangeResourceMailbox", "AddUserSendAsPermission", "mailboxId", "")]
        [Route("{mailboxId:int:min(1)}/send-as-permissions")]
        public HttpResponseMessage AddUserSendAsPermission(int mailboxId, ExchangeRecipientListDto mbxDet)
        {
            // The send-as writes are the permission writes that also carry the caller's id from
            // the principal.
            var res = this.WithErrorHandling(new AddExgResourceMbxSendAsPermissionRequestModel
            {
                MailboxId = mailboxId,
                Input = mbxDet,
                ApiUserId = this.RequestContext.Principal.Identity.GetUserId<int>()
            });

            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
        }


        /// <summary>
        /// Remove Users for Exchange Resource Mailbox Permission for Send-As
        /// </summary>
        /// <param name="mbxDet"></param>       
        /// <returns></returns>
        [HttpDelete]
        [ValidateModel]
        [Audit("ExchangeResourceMailbox", "RemoveUserSendAsPermission", "mailboxId", "")]
        [Route("{mailboxId:int:min(1)}/send-as-permissions")]
        public HttpResponseMessage RemoveUserSendAsPermission(int mailboxId, [FromBody]ExchangeRecipientListDto mbxDet)
        {
            // Mirrors the add action: the same three values go into the request model, with
            // removal semantics.
            var res = this.WithErrorHandling(new RemoveExgResourceMbxSendAsPermissionRequestModel
            {
                MailboxId = mailboxId,
                Input = mbxDet,
                ApiUserId = this.RequestContext.Principal.Identity.GetUserId<int>()
            });

            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
        }

        /// <summary>
        /// Get All Recipients for Exchange Mailbox  Permission for Send-As 
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [ValidateModel]
        [Route("{mailboxId:int:min(1)}/send-as-permissions")]
        public HttpResponseMessage GetUserSendAsPermission(int mailboxId)
        {
            // Send-as holders go through the same not-found-then-rights checks as the other
            // recipient lists.
            var res = this.WithErrorHandling(new GetExgResourceMbxSendAsPermissionRequestModel()
            {
                MailboxId = mailboxId
            });

            if (res.Mailbox == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound);
            }


            if (!_userPermissionsTransaction.CheckRightsToViewObject<ExgMailbox>(res.Mailbox, this.RequestContext.Principal.Identity.GetUserId<int>()))
            {
                return Request.CreateResponse(HttpStatusCode.Unauthorized);
            }


            // The transaction's returned list is used directly as the payload. Unlike the sibling
            // endpoints, it is not copied into a new list.
            List<ExchangeRecipientDto> _exgDtoList =

                _exgMailboxTransaction.RetrieveAllMailboxSendAsPermissionOnMailboxAssociatedDtoToExchangeRecipient(res.Mailbox.ExchangeMailboxSendAsPermissions.ToList());

            var resultpaginated = new PaginatedResultModel<ExchangeRecipientDto>(_exgDtoList,
                0,
                0,
                0,
                0
                );

            return Request.CreateResponse(HttpStatusCode.OK, resultpaginated);
        }

        /// <summary>
        /// Get Exchange Resource Mailbox Forwarding Address
        /// </summary>
        /// <param name="mailboxId"></param> 
        /// <returns></returns>
        [ValidateModel]
        [HttpGet]
        [Route("{mailboxId:int:min(1)}/forwarding-address")]
        public HttpResponseMessage GetUserForwardingAddress(int mailboxId)
        {
            // Loads the mailbox by id, then checks for not-found and rights before building the
            // forwarding DTO.
            var res = this.WithErrorHandling(new GetExchangeResourceMailboxForwardingAddressRequestModel()
            {
                MailboxId = mailboxId,
            });



            if (res.Mailbox == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound);
            }
            else if (!_userPermissionsTransaction.CheckRightsToViewObject<ExgMailbox>(res.Mailbox, RequestContext.Principal.Identity.GetUserId<int>()))
            {
                return Request.CreateResponse(HttpStatusCode.Unauthorized);
            }

            // The DTO combines the mailbox's ForwardingAddress with the DeliverToMailboxAndForward
            // flag from its detail record.
            ExchangeMailboxForwardingDto _exchangesMbx = new ExchangeMailboxForwardingDto();
            if (res.Mailbox != null)
            {
                _exchangesMbx.ForwardingAddress = res.Mailbox.ForwardingAddress;
                _exchangesMbx.DeliverToMailboxAndForward = res.Mailbox.ExchangeResourceMailboxDetail.DeliverToMailboxAndForward;
                _exchangesMbx.Id = res.Mailbox.Id;


                ExchangeRecipientDto _exgRecipientDto = new ExchangeRecipientDto();


                // A forwarding mailbox id takes precedence: the contact id is only consulted when
                // the mailbox id is null.
                if (res.Mailbox.ExchangeResourceMailboxDetail.MailboxFoarwardingId != null)
                {
                    // Loads the target mailbox by database Id and takes its HexGuid. The target is
                    // expected to exist, since a null from Retrieve would throw on .HexGuid.
                    _exgRecipientDto.UserHexguid = _exgMailboxTransaction.Retrieve(x => x.Id == res.Mailbox.ExchangeResourceMailboxDetail.MailboxFoarwardingId.Value).HexGuid;
                }
                else if (res.Mailbox.ExchangeResourceMailboxDetail.ContactFoarwardingId != null)
                {
                    // For a contact target, the contact's DistinguishedName is placed in the
                    // UserHexguid field. That field therefore holds either a mailbox HexGuid or a
                    // contact distinguished name, depending on which id is set.
                    _exgRecipientDto.UserHexguid = _exgMailboxTransaction.Retrieve<ExchangeMailContact>(x => x.ExchangeMailContactId == res.Mailbox.ExchangeResourceMailboxDetail.ContactFoarwardingId.Value).DistinguishedName;
                }

                // The SMTP address is set even when neither forwarding id is present, giving a
                // recipient with an address but no identifier.
                _exgRecipientDto.PrimarySmtpAddress = res.Mailbox.ForwardingAddress;

                _exchangesMbx.ExchangeRecipients = _exgRecipientDto;


            }


            return Request.CreateResponse(HttpStatusCode.OK, _exchangesMbx);
        }

        /// <summary>
        /// Update Forwarding Address for Exchange Resource Mailbox 
        /// </summary>
        /// <param name="mbxDet"></param>        
        /// <returns></returns> 
        [ValidateModel]
        [HttpPut]
        [Route("{mailboxId:int:min(1)}/forwarding-address")]
        [Audit("ExchangeResourceMailbox", "UpdateUserForwardingAddress", "mailboxId", "")]
        public HttpResponseMessage UpdateUserForwardingAddress(int mailboxId, ExchangeMailboxForwardingDto mbxDet)
        {
            // Only the DTO is forwarded. The mailbox it targets is taken from the body, not from
            // the route id.
            var res =
                this.WithErrorHandling(new UpdateResourceMailboxForwardingAddressRequestModel
                {
                    Input = mbxDet
                });

            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
        }



        /// <summary>
        /// Get Statistics for Exchange Resource Mailbox
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <returns></returns>
        [HttpGet]
        [ValidateModel]
        [Route("{mailboxId:int:min(1)}/stats")]
        public HttpResponseMessage GetResourceMailboxStatistics(int mailboxId)
        {
            // The statistics date is one month before the server's local current time.
            // DateTime.AddMonths clamps the day, so a request made on 31 March asks for the last
            // day of February. The user type tells the shared request model that this is a
            // resource mailbox.
            var res = this.WithErrorHandling(new GetMothStatsSummaryRequestModel()
            {
                MailboxId = mailboxId,
                StatDate = DateTime.Now.AddMonths(-1),
                UserType = UserTypeEnum.ResourceMailbox
            });

            // The whole result object is serialized, rather than one property of it as in the
            // other actions.
            return Request.CreateResponse(HttpStatusCode.OK, res);
        }



        /// <summary>
        /// Get all list for  Exchange Resource Mailbox
        /// </summary>
        /// <param name="mbxDet"></param>        
        /// <returns></returns>
        [ValidateModel]
        [HttpGet]
        [Route("{mailboxId:int:min(1)}/memberships")]
        public HttpResponseMessage GetAllListsOfUserMailbox(int mailboxId)
        {
            // Memberships are read from the single ExchangeGroupExchangeMailboxes collection after
            // a not-found check. No rights check follows.
            var res = this.WithErrorHandling(new GetExgResourceMbxsAllMembershipsRequestModel()
            {
                MailboxId = mailboxId
            });
            if (res.Mailbox == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound);
            }

            List<ExchangeRecipientDto> _exgDtoList = new List<ExchangeRecipientDto>();

            // The same membership list is passed to three converters, for groups, mailboxes and
            // contacts. Each converter returns its own kind of recipient from those rows.
            var exgDtoRetrieved =

                _exgMailboxTransaction.RetrieveAllMailboxGroupToDto(res.Mailbox.ExchangeGroupExchangeMailboxes.ToList());

            var exgDtoRetrieved1 =

                _exgMailboxTransaction.RetrieveAllMailboxToDto(res.Mailbox.ExchangeGroupExchangeMailboxes.ToList());
            var exgDtoRetrieved2 =

                _exgMailboxTransaction.RetrieveAllMailboxConatcToDto(res.Mailbox.ExchangeGroupExchangeMailboxes.ToList());
            // The results are appended in a fixed order: all groups first, then mailboxes, then
            // contacts. Clients see that order in the response.
            foreach (ExchangeRecipientDto mWLDto in exgDtoRetrieved)
            {
                _exgDtoList.Add(mWLDto);
            }
            foreach (ExchangeRecipientDto mWLDto in exgDtoRetrieved1)
            {
                _exgDtoList.Add(mWLDto);
            }
            foreach (ExchangeRecipientDto mWLDto in exgDtoRetrieved2)
            {
                _exgDtoList.Add(mWLDto);
            }


            var resultpaginated = new PaginatedResultModel<ExchangeRecipientDto>(_exgDtoList,
                  0,
                  0,
                  0,
                  0
                  );

            return Request.CreateResponse(HttpStatusCode.OK, resultpaginated);
        }

        /// <summary>
        /// Add Exchange Resource Mailbox to Groups
        /// </summary>
        /// <param name="mbxDet"></param>        
        /// <returns></returns>
        [ValidateModel]
        [Audit("ExchangeResourceMailbox", "AddUserMailboxToList", "mailboxId", "")]
        [HttpPut]
        [Route("{mailboxId:int:min(1)}/memberships")]
        public HttpResponseMessage AddUserMailboxToList(int mailboxId, ExchangeRecipientListDto input)
        {
            // Adds the mailbox to the groups in the body. The caller's id travels with the
            // request.
            var res = this.WithErrorHandling(new AddExchangeResourceMailboxToExchangeGroupRequestModel()
            {
                MailboxId = mailboxId,
                Input = input,
                ApiUserId = RequestContext.Principal.Identity.GetUserId<int>()
            });

            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
        }

        /// <summary>
        /// Remove User Mailbox to  Groups
        /// </summary>
        /// <param name="mbxDet"></param>       
        /// <returns></returns>
        [ValidateModel]
        [Audit("ExchangeResourceMailbox", "RemoveUserMailboxFromList", "mailboxId", "")]
        [HttpDelete]
        [Route("{mailboxId:int:min(1)}/memberships")]
        public HttpResponseMessage RemoveUserMailboxFromList(int mailboxId, [FromBody] ExchangeRecipientListDto input)
        {
            // Removes the mailbox from the groups listed in the DELETE body, passing the same
            // three values as the add action.
            var res = this.WithErrorHandling(new RemoveExchangeResourceMailboxFromExchangeGroupRequestModel()
            {
                MailboxId = mailboxId,
                Input = input,
                ApiUserId = RequestContext.Principal.Identity.GetUserId<int>()
            });

            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
        }

        /// <summary>
        /// Add Exchange Resource Mailbox Delegates
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [ValidateModel]
        [Audit("ExchangeResourceMailbox", "AddDelegatesForResourceMailbox", "mailboxId", "")]
        [HttpPut]
        [Route("{mailboxId:int:min(1)}/delegates")]
        public HttpResponseMessage AddDelegatesForResourceMailbox(int mailboxId, ExchangeRecipientListDto input)
        {
            // Delegate changes carry the caller's id, the mailbox id and the recipient list.
            var res = this.WithErrorHandling(new AddExgResourceMailboxDelegatesRequestModel()
            {
                ApiUserId = RequestContext.Principal.Identity.GetUserId<int>(),
                MailboxId = mailboxId,
                Input = input
            });

            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
        }

        /// <summary>
        /// Get Exchange Resource Mailbox Delegates
        /// </summary>
        /// <param name="mailboxId"></param>
        /// <returns></returns>
        [ValidateModel]
        [HttpGet]
        [Route("{mailboxId:int:min(1)}/delegates")]
        public HttpResponseMessage GetDelegatesForResourceMailbox(int mailboxId)
        {
            // This get does not test for a missing mailbox. The result's Dlgts value is returned
            // as it is, with 200.
            var res = this.WithErrorHandling(new GetExgResourceMailboxDelegatessRequestModel()
            {
                MailboxId = mailboxId,
                ApiUserId = RequestContext.Principal.Identity.GetUserId<int>()
            });

            // Whatever the transaction put in Dlgts, null included, is serialized without paging.
            return Request.CreateResponse(HttpStatusCode.OK, res.Dlgts);
        }

        /// <summary>
        /// Remove Exchange Resource Mailbox Delegates
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [ValidateModel]
        [HttpDelete]
        [Audit("ExchangeResourceMailbox", "RemoveDelegatesForResourceMailbox", "mailboxId", "")]
        [Route("{mailboxId:int:min(1)}/delegates")]
        public HttpResponseMessage RemoveDelegatesForResourceMailbox(int mailboxId, [FromBody]ExchangeRecipientListDto input)
        {
            var res = this.WithErrorHandling(new RemoveExgResourceMailboxDelegatesRequestModel()
            {
                ApiUserId = RequestContext.Principal.Identity.GetUserId<int>(),
                MailboxId = mailboxId,
                Input = input
            });
            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
        }

        /// <summary>
        /// Add Exchange Resource Mailbox to BookInPolicy
        /// </summary>
        /// <param name="mbxDet"></param>        
        /// <returns></returns>
        [ValidateModel]
        [Audit("ExchangeResourceMailbox", "AddResourceMailboxBookInPolicyRequest", "mailboxId", "")]
        [HttpPut]
        [Route("{mailboxId:int:min(1)}/book-in-policy-users")]
        public HttpResponseMessage AddResourceMailboxBookInPolicyRequest(int mailboxId, ExchangeRecipientListDto input)
        {
            // The book-in policy add follows the delegate pattern: mailbox id, recipient list and
            // caller id.
            var res = this.WithErrorHandling(new AddExchangeResourceMailboxResourceMailboxBookInPolicyRequestModel()
            {
                MailboxId = mailboxId,
                Input = input,
                ApiUserId = RequestContext.Principal.Identity.GetUserId<int>()
            });

            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
        }

        /// <summary>
        /// Remove users from Exchange Resource Mailbox to  BookInPolicy
        /// </summary>
        /// <param name="mbxDet"></param>       
        /// <returns></returns>
        [HttpDelete]
        [Audit("ExchangeResourceMailbox", "RemoveResourceMailboxBookInPolicyUsers", "mailboxId", "")]
        [Route("{mailboxId:int:min(1)}/book-in-policy-users")]
        [ValidateModel]
        public HttpResponseMessage RemoveResourceMailboxBookInPolicyUsers(int mailboxId, [FromBody]ExchangeRecipientListDto input)
        {
            // Removes the listed users from the book-in policy, reading them from the DELETE body.
            var res = this.WithErrorHandling(new RemoveExchangeResourceMailboxResourceMailboxBookInPolicyRequestModel()
            {
                MailboxId = mailboxId,
                Input = input,
                ApiUserId = RequestContext.Principal.Identity.GetUserId<int>()
            });

            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
        }


        /// <summary>
        /// Get all list for  Exchange Resource Mailbox
        /// </summary>
        /// <param name="mbxDet"></param>        
        /// <returns></returns>
        [ValidateModel]
        [HttpGet]
        [Route("{mailboxId:int:min(1)}/book-in-policy-users")]
        public HttpResponseMessage GetResourceMailboxBookInPolicyUsers(int mailboxId)
        {
            // The response is read from the result's Dlgts property, as in the delegates get, with
            // no not-found branch.
            var res = this.WithErrorHandling(new GetExchangeResourceMailboxResourceMailboxBookInPolicysRequestModel()
            {
                MailboxId = mailboxId,
                ApiUserId = RequestContext.Principal.Identity.GetUserId<int>()
            });

            return Request.CreateResponse(HttpStatusCode.OK, res.Dlgts);
        }

        /// <summary>
        /// Add Exchange Resource Mailbox to RequestInPolicy
        /// </summary>
        /// <param name="mbxDet"></param>        
        /// <returns></returns>
        [ValidateModel]
        [Audit("ExchangeResourceMailbox", "AddResourceMailboxRequestInPolicyUsers", "mailboxId", "")]
        [HttpPut]
        [Route("{mailboxId:int:min(1)}/request-in-policy-users")]
        public HttpResponseMessage AddResourceMailboxRequestInPolicyUsers(int mailboxId, ExchangeRecipientListDto input)
        {
            // Request-in policy users are added with the same three values as the book-in policy
            // add.
            var res = this.WithErrorHandling(new AddExchangeResourceMailboxResourceMailboxRequestInPolicyRequestModel()
            {
                MailboxId = mailboxId,
                Input = input,
                ApiUserId = RequestContext.Principal.Identity.GetUserId<int>()
            });

            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
        }

        /// <summary>
        /// Remove users from Exchange Resource Mailbox to  RequestInPolicy
        /// </summary>
        /// <param name="mbxDet"></param>       
        /// <returns></returns>
        [HttpDelete]
        [Audit("ExchangeResourceMailbox", "RemoveResourceMailboxRequestInPolicyUsers", "mailboxId", "")]
        [Route("{mailboxId:int:min(1)}/request-in-policy-users")]
        [ValidateModel]
        public HttpResponseMessage RemoveResourceMailboxRequestInPolicyUsers(int mailboxId, [FromBody] ExchangeRecipientListDto input)
        {
            // Removes the listed users from the request-in policy, reading them from the DELETE
            // body.
            var res = this.WithErrorHandling(new RemoveExchangeResourceMailboxResourceMailboxRequestInPolicyRequestModel()
            {
                MailboxId = mailboxId,
                Input = input,
                ApiUserId = RequestContext.Principal.Identity.GetUserId<int>()
            });

            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
        }

        /// <summary>
        /// Get all list for  Exchange Resource Mailbox
        /// </summary>      
        /// <returns></returns>
        [HttpGet]
        [ValidateModel]
        [Route("{mailboxId:int:min(1)}/request-in-policy-users")]
        public HttpResponseMessage GetResourceMailboxRequestInPolicyUsers(int mailboxId)
        {
            // The request-in policy users also come back through the result's Dlgts property.
            var res = this.WithErrorHandling(new GetExchangeResourceMailboxResourceMailboxRequestInPolicysRequestModel()
            {
                MailboxId = mailboxId,
                ApiUserId = RequestContext.Principal.Identity.GetUserId<int>()
            });


            return Request.CreateResponse(HttpStatusCode.OK, res.Dlgts);
        }


        /// <summary>
        /// Add Exchange Resource Mailbox to RequestOutPolicy
        /// </summary>
        /// <param name="mbxDet"></param>        
        /// <returns></returns>
        [ValidateModel]
        [Audit("ExchangeResourceMailbox", "AddResourceMailboxOutPolicyUsers", "mailboxId", "")]
        [HttpPut]
        [Route("{mailboxId:int:min(1)}/request-out-policy-users")]
        public HttpResponseMessage AddResourceMailboxOutPolicyUsers(int mailboxId, ExchangeRecipientListDto input)
        {
            // Request-out policy users are added with the mailbox id, recipient list and caller
            // id.
            var res = this.WithErrorHandling(new AddExchangeResourceMailboxResourceMailboxRequestOutPolicyRequestModel()
            {
                MailboxId = mailboxId,
                Input = input,
                ApiUserId = RequestContext.Principal.Identity.GetUserId<int>()
            });

            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
        }

        /// <summary>
        /// Remove users from Exchange Resource Mailbox to  RequestOutPolicy
        /// </summary>
        /// <param name="mbxDet"></param>       
        /// <returns></returns>
        [HttpDelete]
        [Audit("ExchangeResourceMailbox", "RemoveResourceMailboxOutPolicyUsers", "mailboxId", "")]
        [Route("{mailboxId:int:min(1)}/request-out-policy-users")]
        [ValidateModel]
        public HttpResponseMessage RemoveResourceMailboxOutPolicyUsers(int mailboxId, [FromBody]ExchangeRecipientListDto input)
        {
            // Removes the listed users from the request-out policy, reading them from the DELETE
            // body.
            var res = this.WithErrorHandling(new RemoveExchangeResourceMailboxResourceMailboxRequestOutPolicyRequestModel()
            {
                MailboxId = mailboxId,
                Input = input,
                ApiUserId = RequestContext.Principal.Identity.GetUserId<int>()
            });

            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
        }

        /// <summary>
        /// Get all list for  Exchange Resource Mailbox
        /// </summary>       
        /// <returns></returns>
        [ValidateModel]
        [HttpGet]
        [Route("{mailboxId:int:min(1)}/request-out-policy-users")]
        public HttpResponseMessage GetResourceMailboxOutPolicyUsers(int mailboxId)
        {
            // Same shape as the other policy-user gets: Dlgts is returned without any null test.
            var res = this.WithErrorHandling(new GetExchangeResourceMailboxResourceMailboxRequestOutPolicysRequestModel()
            {
                MailboxId = mailboxId,
                ApiUserId = RequestContext.Principal.Identity.GetUserId<int>()
            });


            return Request.CreateResponse(HttpStatusCode.OK, res.Dlgts);
        }


        /// <summary>
        /// This API is for Updating Policy Settings for Exchange Resource Mailbox
        /// </summary> 
        [ValidateModel]
        [Audit("ExchangeResourceMailbox", "UpdateResourceMaiboxPolicySettings", "exgMailboxId", "")]
        [HttpPut]
        [Route("{mailboxId:int:min(1)}/resource-mailbox-policy-settings")]
        public HttpResponseMessage UpdateResourceMaiboxPolicySettings(int mailboxId, ResourceMailboxPropertiesDto input)
        {
            // Only the DTO is placed in the request model. mailboxId is bound from the route but
            // not forwarded.
            var res = this.WithErrorHandling(new UpdateResourceMailboxPolicySettingRequestModel()
            {
                Input = input
            });
            return Request.CreateResponse(HttpStatusCode.OK, res.IsSuccess);
        }

        /// <summary>
        /// This API is for Getting Policy Settings for Exchange Resource Mailbox
        /// </summary> 
        /// <returns></returns>
        [HttpGet]
        [Route("{mailboxId:int:min(1)}/resource-mailbox-policy-settings", Name = "GetResourceMaiboxPolicySettings")]
        public HttpResponseMessage GetResourceMaiboxPolicySettings(int mailboxId)
        {
            // Loads the mailbox together with a separate Settings object, which supplies the
            // MailboxProperties list below.
            var res = this.WithErrorHandling(new GetResourceMaiboxPolicySettingsRequestModel()
            {
                Id = mailboxId,
            });
            // Only res.Mailbox is tested. res.Settings is dereferenced below without a test.
            if (res.Mailbox == null)
            {
                return Request.CreateResponse(HttpStatusCode.NotFound);
            }
            var exchangeResourceMailboxPolicySettings = new ResourceMailboxPropertiesDto();

            // Uses the same two-pass injection, mailbox then detail, before MailboxProperties is
            // replaced.
            exchangeResourceMailboxPolicySettings.InjectFrom(res.Mailbox);
            exchangeResourceMailboxPolicySettings.InjectFrom(res.Mailbox.ExchangeResourceMailboxDetail);
            // the settings as the policy's save keeps them (the mailbox's setting rows)
            exchangeResourceMailboxPolicySettings.MailboxProperties = res.Settings.MailboxProperties;
            return Request.CreateResponse(HttpStatusCode.OK, exchangeResourceMailboxPolicySettings);
        }








    }
}
