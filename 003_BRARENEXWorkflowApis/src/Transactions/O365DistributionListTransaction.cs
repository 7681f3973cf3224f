/*
 * Provides distribution-list operations on mail servers, with endpoint, list and domain details
 * read from a local database. Most methods first open a unit-of-work scope and load the stored
 * list record by id. They then use the Endpoints resolver to get the mail server endpoint named in
 * that record, and pass the work to the endpoint's EWSService. Create and search are different:
 * they pick the endpoint from the id and organization name in the request. Lookup misses become
 * DTOs carrying an HTTP status code and a fixed message, and any exception is logged and returned
 * as a 500. Of these methods, only the delete writes to the database, adding a SqlElement row
 * after the server call; Endpoints must be set before any method runs.
 */
using AutoMapper;
using BRARENEX.Common.Helpers;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Core.DbInfoService;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Controllers;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using BRARENEX.Common.Logging;
using System.Data;
using System.Net;
using BRARENEX.Common.Constants;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class O365DistributionListTransaction : TransactionBase, IO365DistributionListTransaction
    {
        /// <summary>
        /// Backing field for Endpoints. UpdateExchangeDLAdministrator passes this field straight to
        /// ExchangeRecipientsHelper, while the other methods read it through the property, so both
        /// see the same instance.
        /// </summary>
        IEndpointsTransaction _endpoints;
        #region Properties

        /// <summary>
        /// Endpoint resolver that every public method needs to reach a mail server. It is assigned
        /// from outside and is not checked for null here. If it is unset, the first GetEndpoint
        /// call throws inside the method's try block, and the caller gets that method's 500
        /// response.
        /// </summary>
        public IEndpointsTransaction Endpoints
        {
            get
            {
                return _endpoints;
            }
            set
            {
                _endpoints = value;
            }
        }

        #endregion Properties

        #region Private Methods

        /// <summary>
        /// Turns a mail domain name into the server's domain details for the given organization id,
        /// mapped with AutoMapper into the type the EWS service takes. It opens its own
        /// unit-of-work scope, separate from any scope the caller holds, and disposes it before
        /// returning. Its two callers pass list.ExchangeServiceId as the organization id. Any
        /// exception from the repository or the mapping surfaces in the caller's catch.
        /// </summary>
        private ExchangeMailDomain GetExchangeMailDomain(string domain, int exchangeOrgId)
        {
            ExchangeMailDomain exchangeDomain;
            using (IUnitOfWorkScope scope = this.UnitOfWorkService.CreateUnitOfWorkScope())
            {
                exchangeDomain = Mapper.Map<ExchangeDomainInfo, ExchangeMailDomain>(scope.DomainRepositoryAsync.GetExchangeOrgDomainDetails(domain, exchangeOrgId));
            }
            return exchangeDomain;
        }

        #endregion Private methods

        #region Public Methods

        /// <summary>
        /// Creates the list directly on the server picked from the request. No scope is opened and
        /// nothing is written to the database here. The response carries only the new list's
        /// distinguished name and primary SMTP address, copied from the group the service returns.
        /// </summary>
        public ExchangeDistributionListDto AddExchangeDistributionList(ExchangeDistributionListDto listDetails)
        {
            try
            {
                // A zero or negative endpoint id is changed to -1 before the lookup, which also
                // receives the organization name. For example, EndpointId 0 and EndpointId -7 both
                // pass -1, while EndpointId 4 passes 4. A null endpoint gives 400
                // ModelInsufficientData with no server call.
                EndpointModel endpointModel = Endpoints.GetEndpoint(listDetails.EndpointId > 0 ? listDetails.EndpointId : -1, listDetails.ExchangeOrgName);
                if (endpointModel == null)
                {
                    return ExchangeDistributionListDto.CreateInstance((int)HttpStatusCode.BadRequest, MessageConstants.ModelInsufficientData);
                }
                // An exception from the service, or a null Identity on the returned group when
                // DistinguishedName is read, falls to the catch. There it is reported as 500 with
                // the insert-failure message.
                DistributionGroup createList = endpointModel.EWSService.AddExchangeDistributionList(listDetails);

                return new ExchangeDistributionListDto
                {
                    ListDN = createList.Identity.DistinguishedName,
                    ListEmailAddress = createList.PrimarySmtpAddress
                };
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, not the stack trace. The caller sees just
                // the status code and the fixed message, and every catch in this class follows
                // this pattern.
                LogService.WriteErrorLog(ex.Message);
                return ExchangeDistributionListDto.CreateInstance((int)HttpStatusCode.InternalServerError, MessageConstants.DatabaseInsertFailure);
            }
        }

        /// <summary>
        /// Searches stored lists in the local database, not on the server. The endpoint lookup acts
        /// only as a gate: it rejects the request with 400 when no endpoint matches the id or
        /// organization name, and the endpoint is not used after that.
        /// </summary>
        public ExchangeDistributionListsDto GetAllExchangeDistributionLists(ExchangeDistributionListSearchDto searchDetails)
        {
            try
            {
                using (IUnitOfWorkScope scope = this.UnitOfWorkService.CreateUnitOfWorkScope())
                {
                    EndpointModel endpointModel = Endpoints.GetEndpoint(searchDetails.EndpointId > 0 ? searchDetails.EndpointId : -1, searchDetails.ExchangeOrgName);
                    if (endpointModel == null)
                    {
                        return ExchangeDistributionListsDto.CreateInstance((int)HttpStatusCode.BadRequest, MessageConstants.ModelInsufficientData);
                    }

                  
                    // The repository applies the search criteria, and its rows are returned
                    // unchanged.
                    List<ExchangeDistributionListDto> lists = scope.DistributionListRepositoryAsync.GetAllExchangeDistributionLists(searchDetails);

                   
                    // TotalRecords is the size of the returned list, not the result of a separate
                    // count query. Three returned rows give TotalRecords 3, and an empty result
                    // gives 0 with no error status.
                    int count = lists.Count;


                    return new ExchangeDistributionListsDto
                    {
                        DistributionList = lists,
                        TotalRecords = count
                    };
                }
            }
            catch (Exception ex)
            {
                LogService.WriteErrorLog(ex.Message);
                // Failures in either the endpoint lookup or the repository search end here as 500
                // DataRetreivingError.
                return ExchangeDistributionListsDto.CreateInstance((int)HttpStatusCode.InternalServerError, MessageConstants.DataRetreivingError);
            }
        }

        /// <summary>
        /// Reads the stored list record, then asks that list's endpoint for the live details and
        /// returns the server's DTO as is. A missing record and a missing endpoint both give 404
        /// NoRecords, so the caller cannot tell them apart by status.
        /// </summary>
        public ExchangeDistributionListDto GetExchangeDistributionListDetails(int listId)
        {
            try
            {
                using (IUnitOfWorkScope scope = this.UnitOfWorkService.CreateUnitOfWorkScope())
                {

                    ExchangeDistributionListDto list = scope.DistributionListRepositoryAsync.GetExchangeDistributionListDetails(listId);
                    if (list == null)
                    {
                        return ExchangeDistributionListDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    // From here on, each method finds the endpoint from the stored record's
                    // EndpointId alone, with no organization name and no change of non-positive
                    // ids.
                    EndpointModel endpointModel = Endpoints.GetEndpoint(list.EndpointId);
                    if (endpointModel == null)
                    {
                        return ExchangeDistributionListDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    return endpointModel.EWSService.GetDistributionList(list);
                }
            }
            catch (Exception ex)
            {
                LogService.WriteErrorLog(ex.Message);
                return ExchangeDistributionListDto.CreateInstance((int)HttpStatusCode.InternalServerError, MessageConstants.DataRetreivingError);
            }
        }

        /// <summary>
        /// Deletes the list on the server and records the deletion as a SqlElement row. The checks
        /// run in this order: the stored list must exist (404), then its endpoint (400
        /// DatabaseDeleteFailure), then a DbService row for the list's ExchangeServiceId (404). All
        /// of them come before the element is built and the server is called.
        /// </summary>
        public Models.Shared.StatusDto DeleteExchangeDistributionList(int distributionlistId, int apiUserId)
        {
            try
            {
                using (IUnitOfWorkScope scope = this.UnitOfWorkService.CreateUnitOfWorkScope())
                {

                    ExchangeDistributionListDto list = scope.DistributionListRepositoryAsync.GetExchangeDistributionListDetails(distributionlistId);
                    if (list == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    EndpointModel endpointModel = Endpoints.GetEndpoint(list.EndpointId);
                    if (endpointModel == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.BadRequest, MessageConstants.DatabaseDeleteFailure);
                    }

                    // Matches DbId against the list's ExchangeServiceId and takes the first hit,
                    // or null when there is none. The row serves only as an existence check, and
                    // none of its fields are read afterwards.
                    DbService dbService = scope.RepositoryAsync<DbService>().Query().Get().Where(q => q.DbId.Equals(list.ExchangeServiceId)).FirstOrDefault();
                    if (dbService == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }
                    // The element row describes the deleted list. Its name is the alias plus a
                    // fixed suffix, so alias "sales" gives "sales_EXDL". It also carries the
                    // list's display name, the distribution-list element type, the calling API
                    // user, the current UTC time and a processed flag of 1.
                    SqlElement elemDl = new SqlElement();
                    elemDl.Name = string.Format("{0}_EXDL", list.Alias);
                    // Guid.Parse throws on a null or malformed AlfrescoId. That lands in the catch
                    // block as a 500 delete failure before the list is deleted on the server.
                    elemDl.ServiceId = Guid.Parse(list.AlfrescoId);
                    elemDl.ElementType = (int)ElementTypes.ExchangeDL;
                    elemDl.ElementName = list.DisplayName;
                    elemDl.AddedBy = apiUserId;
                    elemDl.AddedOn = DateTime.UtcNow;
                    elemDl.IsProcessed = 1;

                    // Only now, with the service found and the element built, is the list removed on
                    // the mail server, so an early return or exception above leaves it there.
                    endpointModel.EWSService.DeleteDistributionList(list);
                    // Create stages the row and SaveChanges writes it. By this point the server
                    // delete has already run, so an exception while saving still returns 500
                    // DatabaseDeleteFailure even though the list is already gone from the server.
                    scope.RepositoryAsync<SqlElement>().Create(elemDl);
                    scope.SaveChanges();

                    // The parameterless CreateInstance is the success result returned by each
                    // status-returning method in this class.
                    return Models.Shared.StatusDto.CreateInstance();
                }
            }
            catch (Exception ex)
            {
                LogService.WriteErrorLog(ex.Message);
                return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.InternalServerError, MessageConstants.DatabaseDeleteFailure);
            }
        }

        /// <summary>
        /// Replaces the list's administrator on the server. The old admin is given by email and
        /// resolved to a directory DN through ExchangeRecipientsHelper, using the list's domain and
        /// organization. The new admin is looked up in the local user data by
        /// listAdminDto.ListAdmin. Nothing is saved locally.
        /// </summary>
        public Models.Shared.StatusDto UpdateExchangeDLAdministrator(UpdateExchangeDLAdminDto listAdminDto)
        {
            try
            {
                using (IUnitOfWorkScope scope = this.UnitOfWorkService.CreateUnitOfWorkScope())
                {

                    ExchangeDistributionListDto list = scope.DistributionListRepositoryAsync.GetExchangeDistributionListDetails(listAdminDto.ExchangeDistributionListId);
                    if (list == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    EndpointModel endpointModel = Endpoints.GetEndpoint(list.EndpointId);
                    if (endpointModel == null)
                    {
                        // A missing endpoint here gives 400 with the NoRecords message, rather
                        // than the 404 that the read methods use.
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.BadRequest, MessageConstants.NoRecords);
                    }

                    // The helper receives the endpoint resolver itself, not the endpoint found
                    // above, along with the list's domain and organization name.
                    string dlAdminDN = ExchangeRecipientsHelper.EnsureExchagneRecipientExists(_endpoints, list.Domain, list.ExchangeOrganization, listAdminDto.OldAdminEmail);

                    // A null, empty or blank DN counts as no admin found, and the request stops
                    // with 404 NoAdministrator before the new admin is looked up.
                    if (string.IsNullOrEmpty(dlAdminDN) || string.IsNullOrWhiteSpace(dlAdminDN))
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoAdministrator);
                    }


                    // The new admin must exist in the local user data; if not, the result is again
                    // 404 NoAdministrator and no server call is made.
                    ExchangeUserDto dlAdmin = scope.UserRepositoryAsync.GetExchangeUserDetails(listAdminDto.ListAdmin);

                    if (dlAdmin == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoAdministrator);
                    }

                    // ManagedBy on the loaded list is replaced by a one-element array holding the
                    // new admin's DN. Any other managers the record listed are not carried over in
                    // the object sent to the server.
                    string[] replaceArr = { dlAdmin.UserDN };
                    list.ManagedBy = replaceArr;

                    // The old admin's DN is passed separately from the list, so the service
                    // receives both the admin to replace and the new ManagedBy value.
                    endpointModel.EWSService.UpdateDlAdmin(dlAdminDN, list);
                    return Models.Shared.StatusDto.CreateInstance();
                }
            }
            catch (Exception ex)
            {
                LogService.WriteErrorLog(ex.Message);
                return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.InternalServerError, MessageConstants.DatabaseUpdateFailure);
            }
        }

        #endregion

        #region Exchange List Membership methods

        /// <summary>
        /// Returns the server's member list for a stored list. A missing record gives 404
        /// ListNotFound and a missing endpoint gives 400 EndpointCreationFailure; the membership
        /// methods use this pairing, while the sender, address and settings methods use 404
        /// NoRecords for both.
        /// </summary>
        public ExchangeDistributionListMembersDto GetExchangeListMembers(int listId)
        {
            try
            {
                using (IUnitOfWorkScope scope = this.UnitOfWorkService.CreateUnitOfWorkScope())
                {

                    ExchangeDistributionListDto distributionList = scope.DistributionListRepositoryAsync.GetExchangeDistributionListDetails(listId);
                    if (distributionList == null)
                    {
                        return ExchangeDistributionListMembersDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.ListNotFound);
                    }

                    EndpointModel endpointModel = Endpoints.GetEndpoint(distributionList.EndpointId);
                    if (endpointModel == null)
                    {
                        return ExchangeDistributionListMembersDto.CreateInstance((int)HttpStatusCode.BadRequest, MessageConstants.EndpointCreationFailure);
                    }

                    // The server's DTO is returned as is, without further mapping here.
                    return endpointModel.EWSService.GetExchangeDlMembers(distributionList);
                }
            }
            catch (Exception ex)
            {
                LogService.WriteErrorLog(ex.Message);
                return ExchangeDistributionListMembersDto.CreateInstance((int)HttpStatusCode.InternalServerError, MessageConstants.DataRetreivingError);
            }
        }

        /// <summary>
        /// Adds members on the mail server. Before any server call, the list's role must exist
        /// locally; this check is made first so a missing role stops the request with 404
        /// ServerRoleNotFound.
        /// </summary>
        public Models.Shared.StatusDto AddExchangeDLMembers(ExchangeDistributionListMembersDto listMembersDetails)
        {
            try
            {
                using (IUnitOfWorkScope scope = this.UnitOfWorkService.CreateUnitOfWorkScope())
                {

                    ExchangeDistributionListDto distributionList = scope.DistributionListRepositoryAsync.GetExchangeDistributionListDetails(listMembersDetails.ExchangeDistributionListId);
                    if (distributionList == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.ListNotFound);
                    }
                    // The role lookup uses the scope that loaded the list, and a null result ends
                    // the request before the endpoint is resolved.
                    if (scope.ServerRoleRepositoryAsync.GetServerRoleById((int)distributionList.HadoopRoleId) == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.ServerRoleNotFound);
                    }

                    EndpointModel endpointModel = Endpoints.GetEndpoint(distributionList.EndpointId);
                    if (endpointModel == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.BadRequest, MessageConstants.EndpointCreationFailure);
                    }

                    // Members are copied into a new List<string>, so the service gets its own list
                    // instance. A null Members collection throws here and becomes 500
                    // DataRetreivingError, after the list and role checks have already passed.
                    List<string> members = new List<string>();
                    listMembersDetails.Members.ForEach(m => members.Add(m));
                    endpointModel.EWSService.AddExchangeDlMembers(distributionList, members);

                    return Models.Shared.StatusDto.CreateInstance();
                }
            }
            catch (Exception ex)
            {
                LogService.WriteErrorLog(ex.Message);
                // Failures while adding members also return the retrieval-error message with
                // status 500.
                return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.InternalServerError, MessageConstants.DataRetreivingError);
            }
        }

        /// <summary>
        /// Removes the given recipients from the list's membership on the server. Unlike
        /// AddExchangeDLMembers, there is no server-role check on this path.
        /// </summary>
        public Models.Shared.StatusDto RemoveExchangeListMembers(ExchangeRecipientListDto listDet)
        {
            try
            {
                using (IUnitOfWorkScope scope = this.UnitOfWorkService.CreateUnitOfWorkScope())
                {

                    ExchangeDistributionListDto distributionList = scope.DistributionListRepositoryAsync.GetExchangeDistributionListDetails(listDet.ListId);
                    if (distributionList == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.ListNotFound);
                    }

                    EndpointModel endpointModel = Endpoints.GetEndpoint(distributionList.EndpointId);
                    if (endpointModel == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.BadRequest, MessageConstants.EndpointCreationFailure);
                    }

                    // ToList copies RecipientList into a new list for the service. A null
                    // RecipientList makes ToList throw ArgumentNullException, which the catch
                    // turns into 500; the same holds for each method below that calls ToList on
                    // it.
                    endpointModel.EWSService.RemoveExchangeDLMembers(distributionList, listDet.RecipientList.ToList());

                    return Models.Shared.StatusDto.CreateInstance();
                }
            }
            catch (Exception ex)
            {
                LogService.WriteErrorLog(ex.Message);
                return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.InternalServerError, MessageConstants.DataRetreivingError);
            }
        }

        #endregion


        #region ACCEPTED SENDER METHODS


        /// <summary>
        /// Reads the list's accepted senders from the server. The stored record is needed only to
        /// find the endpoint and to hand the list details to the service.
        /// </summary>
        public ExchangeRecipientListDto GetListAcceptedSenders(int listId)
        {
            try
            {
                using (IUnitOfWorkScope scope = this.UnitOfWorkService.CreateUnitOfWorkScope())
                {
                    ExchangeDistributionListDto list = scope.DistributionListRepositoryAsync.GetExchangeDistributionListDetails(listId);
                    if (list == null)
                    {
                        return ExchangeRecipientListDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    EndpointModel endpointModel = Endpoints.GetEndpoint(list.EndpointId);
                    if (endpointModel == null)
                    {
                        return ExchangeRecipientListDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    // Returned as the service builds it, so the recipients and any status fields
                    // come from the service.
                    return endpointModel.EWSService.GetExchangeDLAcceptedSenders(list);
                }
            }
            catch (Exception ex)
            {
                LogService.WriteErrorLog(ex.Message);
                return ExchangeRecipientListDto.CreateInstance((int)HttpStatusCode.InternalServerError, MessageConstants.DataRetreivingError);
            }
        }

        /// <summary>
        /// Adds the recipients in listDet.RecipientList as accepted senders. listDet.ListId selects
        /// the stored list and, through it, the endpoint.
        /// </summary>
        public Models.Shared.StatusDto AddListAcceptedSenders(ExchangeRecipientListDto listDet)
        {
            try
            {
                using (IUnitOfWorkScope scope = this.UnitOfWorkService.CreateUnitOfWorkScope())
                {
                    ExchangeDistributionListDto list = scope.DistributionListRepositoryAsync.GetExchangeDistributionListDetails(listDet.ListId);
                    if (list == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    EndpointModel endpointModel = Endpoints.GetEndpoint(list.EndpointId);
                    if (endpointModel == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    // No count check is made, so an empty RecipientList still reaches the server
                    // call.
                    endpointModel.EWSService.AddExchangeDLAcceptedSenders(list, listDet.RecipientList.ToList());

                    return Models.Shared.StatusDto.CreateInstance();
                }
            }
            catch (Exception ex)
            {
                LogService.WriteErrorLog(ex.Message);
                return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.InternalServerError, MessageConstants.DataRetreivingError);
            }
        }

        /// <summary>
        /// Reverses AddListAcceptedSenders, with the same lookups and the same 404 NoRecords on a
        /// missing record or endpoint.
        /// </summary>
        public Models.Shared.StatusDto RemoveListAcceptedSenders(ExchangeRecipientListDto listDet)
        {
            try
            {
                using (IUnitOfWorkScope scope = this.UnitOfWorkService.CreateUnitOfWorkScope())
                {
                    ExchangeDistributionListDto list = scope.DistributionListRepositoryAsync.GetExchangeDistributionListDetails(listDet.ListId);
                    if (list == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    EndpointModel endpointModel = Endpoints.GetEndpoint(list.EndpointId);
                    if (endpointModel == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    endpointModel.EWSService.RemoveExchangeDLAcceptedSenders(list, listDet.RecipientList.ToList());

                    return Models.Shared.StatusDto.CreateInstance();
                }
            }
            catch (Exception ex)
            {
                LogService.WriteErrorLog(ex.Message);
                return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.InternalServerError, MessageConstants.DataRetreivingError);
            }
        }


        #endregion

        #region REJECTED SENDERS METHOD

        /// <summary>
        /// Same two lookups as the accepted-sender read, but asks the server for the rejected
        /// senders.
        /// </summary>
        public ExchangeRecipientListDto GetListRejectedSenders(int listId)
        {
            try
            {
                using (IUnitOfWorkScope scope = this.UnitOfWorkService.CreateUnitOfWorkScope())
                {
                    ExchangeDistributionListDto list = scope.DistributionListRepositoryAsync.GetExchangeDistributionListDetails(listId);
                    if (list == null)
                    {
                        return ExchangeRecipientListDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    EndpointModel endpointModel = Endpoints.GetEndpoint(list.EndpointId);
                    if (endpointModel == null)
                    {
                        return ExchangeRecipientListDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    return endpointModel.EWSService.GetExchangeDLRejectedSenders(list);
                }
            }
            catch (Exception ex)
            {
                LogService.WriteErrorLog(ex.Message);
                return ExchangeRecipientListDto.CreateInstance((int)HttpStatusCode.InternalServerError, MessageConstants.DataRetreivingError);
            }
        }

        /// <summary>
        /// Adds the given recipients as rejected senders. A failure at any step after the lookups,
        /// including the server call, returns 500 DataRetreivingError.
        /// </summary>
        public Models.Shared.StatusDto AddListRejectedSenders(ExchangeRecipientListDto listDet)
        {
            try
            {
                using (IUnitOfWorkScope scope = this.UnitOfWorkService.CreateUnitOfWorkScope())
                {
                    ExchangeDistributionListDto list = scope.DistributionListRepositoryAsync.GetExchangeDistributionListDetails(listDet.ListId);
                    if (list == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    EndpointModel endpointModel = Endpoints.GetEndpoint(list.EndpointId);
                    if (endpointModel == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    endpointModel.EWSService.AddExchangeDLRejectedSenders(list, listDet.RecipientList.ToList());

                    return Models.Shared.StatusDto.CreateInstance();
                }
            }
            catch (Exception ex)
            {
                LogService.WriteErrorLog(ex.Message);
                return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.InternalServerError, MessageConstants.DataRetreivingError);
            }
        }

        /// <summary>
        /// Removes the given recipients from the rejected senders on the server; listDet.ListId
        /// identifies the stored list.
        /// </summary>
        public Models.Shared.StatusDto RemoveListRejectedSenders(ExchangeRecipientListDto listDet)
        {
            try
            {
                using (IUnitOfWorkScope scope = this.UnitOfWorkService.CreateUnitOfWorkScope())
                {
                    ExchangeDistributionListDto list = scope.DistributionListRepositoryAsync.GetExchangeDistributionListDetails(listDet.ListId);
                    if (list == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    EndpointModel endpointModel = Endpoints.GetEndpoint(list.EndpointId);
                    if (endpointModel == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    // The service gets a copy of the recipient list, so changes it makes to that
                    // copy do not reach listDet.
                    endpointModel.EWSService.RemoveExchangeDLRejectedSenders(list, listDet.RecipientList.ToList());

                    return Models.Shared.StatusDto.CreateInstance();
                }
            }
            catch (Exception ex)
            {
                LogService.WriteErrorLog(ex.Message);
                return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.InternalServerError, MessageConstants.DataRetreivingError);
            }
        }


        #endregion

        #region  SEND ON BEHALF USERS METHODS


        /// <summary>
        /// Reads the users allowed to send on behalf of the list from the server.
        /// </summary>
        public ExchangeRecipientListDto GetListsSendOnBehalfUsers(int listId)
        {
            try
            {
                using (IUnitOfWorkScope scope = this.UnitOfWorkService.CreateUnitOfWorkScope())
                {
                    ExchangeDistributionListDto list = scope.DistributionListRepositoryAsync.GetExchangeDistributionListDetails(listId);
                    if (list == null)
                    {
                        return ExchangeRecipientListDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    EndpointModel endpointModel = Endpoints.GetEndpoint(list.EndpointId);
                    if (endpointModel == null)
                    {
                        return ExchangeRecipientListDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    return endpointModel.EWSService.GetExchangeDLSendOnBehalfUsers(list);
                }
            }
            catch (Exception ex)
            {
                LogService.WriteErrorLog(ex.Message);
                return ExchangeRecipientListDto.CreateInstance((int)HttpStatusCode.InternalServerError, MessageConstants.DataRetreivingError);
            }
        }

        /// <summary>
        /// Removes send-on-behalf rights for the given recipients. This path opens a scope, reads
        /// one record and resolves its endpoint; no database write follows.
        /// </summary>
        public Models.Shared.StatusDto RemoveListSendOnBehalfUsers(ExchangeRecipientListDto listDet)
        {
            try
            {
                using (IUnitOfWorkScope scope = this.UnitOfWorkService.CreateUnitOfWorkScope())
                {
                    ExchangeDistributionListDto list = scope.DistributionListRepositoryAsync.GetExchangeDistributionListDetails(listDet.ListId);
                    if (list == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    EndpointModel endpointModel = Endpoints.GetEndpoint(list.EndpointId);
                    if (endpointModel == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    endpointModel.EWSService.RemoveExchangeDLSendOnBehalfUsers(list, listDet.RecipientList.ToList());

                    return Models.Shared.StatusDto.CreateInstance();
                }
            }
            catch (Exception ex)
            {
                LogService.WriteErrorLog(ex.Message);
                return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.InternalServerError, MessageConstants.DataRetreivingError);
            }
        }

        /// <summary>
        /// Grants send-on-behalf rights to each recipient in listDet.RecipientList through the
        /// list's endpoint.
        /// </summary>
        public Models.Shared.StatusDto AddListSendOnBehalfUsers(ExchangeRecipientListDto listDet)
        {
            try
            {
                using (IUnitOfWorkScope scope = this.UnitOfWorkService.CreateUnitOfWorkScope())
                {
                    ExchangeDistributionListDto list = scope.DistributionListRepositoryAsync.GetExchangeDistributionListDetails(listDet.ListId);
                    if (list == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    EndpointModel endpointModel = Endpoints.GetEndpoint(list.EndpointId);
                    if (endpointModel == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    endpointModel.EWSService.AddExchangeDLSendOnBehalfUsers(list, listDet.RecipientList.ToList());

                    return Models.Shared.StatusDto.CreateInstance();
                }
            }
            catch (Exception ex)
            {
                LogService.WriteErrorLog(ex.Message);
                return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.InternalServerError, MessageConstants.DataRetreivingError);
            }
        }

        #endregion

        #region  SEND AS PERMISSION METHODS


        /// <summary>
        /// Grants send-as permission on the list to the given recipients. The checks and status
        /// codes match the send-on-behalf methods.
        /// </summary>
        public Models.Shared.StatusDto AddListSendAsPermission(ExchangeRecipientListDto listDet)
        {
            try
            {
                using (IUnitOfWorkScope scope = this.UnitOfWorkService.CreateUnitOfWorkScope())
                {
                    ExchangeDistributionListDto list = scope.DistributionListRepositoryAsync.GetExchangeDistributionListDetails(listDet.ListId);
                    if (list == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    EndpointModel endpointModel = Endpoints.GetEndpoint(list.EndpointId);
                    if (endpointModel == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    endpointModel.EWSService.AddExchangeDLSendAsPermission(list, listDet.RecipientList.ToList());

                    return Models.Shared.StatusDto.CreateInstance();
                }
            }
            catch (Exception ex)
            {
                LogService.WriteErrorLog(ex.Message);
                return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.InternalServerError, MessageConstants.DataRetreivingError);
            }
        }


        /// <summary>
        /// Removes send-as permission for the given recipients, again using only the stored record
        /// to reach the endpoint.
        /// </summary>
        public Models.Shared.StatusDto RemoveListSendAsPermission(ExchangeRecipientListDto listDet)
        {
            try
            {
                using (IUnitOfWorkScope scope = this.UnitOfWorkService.CreateUnitOfWorkScope())
                {
                    ExchangeDistributionListDto list = scope.DistributionListRepositoryAsync.GetExchangeDistributionListDetails(listDet.ListId);
                    if (list == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    EndpointModel endpointModel = Endpoints.GetEndpoint(list.EndpointId);
                    if (endpointModel == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    endpointModel.EWSService.RemoveExchangeDLSendAsPermission(list, listDet.RecipientList.ToList());

                    return Models.Shared.StatusDto.CreateInstance();
                }
            }
            catch (Exception ex)
            {
                LogService.WriteErrorLog(ex.Message);
                return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.InternalServerError, MessageConstants.DataRetreivingError);
            }
        }

        /// <summary>
        /// Reads the recipients that hold send-as permission on the list and returns the server's
        /// DTO.
        /// </summary>
        public ExchangeRecipientListDto GetListSendAsPermission(int listId)
        {
            try
            {
                using (IUnitOfWorkScope scope = this.UnitOfWorkService.CreateUnitOfWorkScope())
                {
                    ExchangeDistributionListDto list = scope.DistributionListRepositoryAsync.GetExchangeDistributionListDetails(listId);
                    if (list == null)
                    {
                        return ExchangeRecipientListDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    EndpointModel endpointModel = Endpoints.GetEndpoint(list.EndpointId);
                    if (endpointModel == null)
                    {
                        return ExchangeRecipientListDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    return endpointModel.EWSService.GetExchangeDLSendAsPermission(list);
                }
            }
            catch (Exception ex)
            {
                LogService.WriteErrorLog(ex.Message);
                return ExchangeRecipientListDto.CreateInstance((int)HttpStatusCode.InternalServerError, MessageConstants.DataRetreivingError);
            }
        }


        #endregion

        #region LIST EMAIL ADDRESSES METHODS


        /// <summary>
        /// Reads the list's email addresses from the server. Like the other reads, it returns
        /// RecipientEmailAddressesDto with 404 or 500 statuses set through CreateInstance when a
        /// step fails.
        /// </summary>
        public RecipientEmailAddressesDto GetListEmailAddresses(int listId)
        {
            try
            {
                using (IUnitOfWorkScope scope = this.UnitOfWorkService.CreateUnitOfWorkScope())
                {
                    ExchangeDistributionListDto list = scope.DistributionListRepositoryAsync.GetExchangeDistributionListDetails(listId);
                    if (list == null)
                    {
                        return RecipientEmailAddressesDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    EndpointModel endpointModel = Endpoints.GetEndpoint(list.EndpointId);
                    if (endpointModel == null)
                    {
                        return RecipientEmailAddressesDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    return endpointModel.EWSService.GetExchangeDLEmailAddress(list);
                }
            }
            catch (Exception ex)
            {
                LogService.WriteErrorLog(ex.Message);
                return RecipientEmailAddressesDto.CreateInstance((int)HttpStatusCode.InternalServerError, MessageConstants.DataRetreivingError);
            }
        }

        /// <summary>
        /// Adds an address to the list. listDet.RecipientId is used as the list id.
        /// GetExchangeMailDomain turns the domain name into domain details, opening a second scope
        /// while this one is still open. listDet.Address and those details then go to the server
        /// together.
        /// </summary>
        public Models.Shared.StatusDto AddListEmailAddress(AddRecipientEmailAddressDto listDet)
        {
            try
            {
                using (IUnitOfWorkScope scope = this.UnitOfWorkService.CreateUnitOfWorkScope())
                {
                    ExchangeDistributionListDto list = scope.DistributionListRepositoryAsync.GetExchangeDistributionListDetails(listDet.RecipientId);
                    if (list == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    EndpointModel endpointModel = Endpoints.GetEndpoint(list.EndpointId);
                    if (endpointModel == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    // The domain lookup runs before the server call, so if it throws, the catch
                    // returns 500 before anything changes on the server.
                    endpointModel.EWSService.AddExchangeDLEmailAddress(list, GetExchangeMailDomain(listDet.Domain, list.ExchangeServiceId), listDet.Address);

                    return Models.Shared.StatusDto.CreateInstance();
                }
            }
            catch (Exception ex)
            {
                LogService.WriteErrorLog(ex.Message);
                return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.InternalServerError, MessageConstants.DataRetreivingError);
            }
        }

        /// <summary>
        /// Removes one address from the list. Unlike add and set-primary, the address string is
        /// passed through as given, with no domain lookup.
        /// </summary>
        public Models.Shared.StatusDto DeleteListEmailAddress(DeleteRecipientEmailAddressDto listDet)
        {
            try
            {
                using (IUnitOfWorkScope scope = this.UnitOfWorkService.CreateUnitOfWorkScope())
                {
                    ExchangeDistributionListDto list = scope.DistributionListRepositoryAsync.GetExchangeDistributionListDetails(listDet.RecipientId);
                    if (list == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    EndpointModel endpointModel = Endpoints.GetEndpoint(list.EndpointId);
                    if (endpointModel == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    endpointModel.EWSService.DeleteExchangeDLEmailAddress(list, listDet.EmailAddress);

                    return Models.Shared.StatusDto.CreateInstance();
                }
            }
            catch (Exception ex)
            {
                LogService.WriteErrorLog(ex.Message);
                return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.InternalServerError, MessageConstants.DataRetreivingError);
            }
        }

        /// <summary>
        /// Follows the same lookup path as AddListEmailAddress, but the service makes the given
        /// address the list's primary SMTP address.
        /// </summary>
        public Models.Shared.StatusDto SetListPrimaryEmailAddress(SetRecipientPrimaryEmailAddressDto listDet)
        {
            try
            {
                using (IUnitOfWorkScope scope = this.UnitOfWorkService.CreateUnitOfWorkScope())
                {
                    ExchangeDistributionListDto list = scope.DistributionListRepositoryAsync.GetExchangeDistributionListDetails(listDet.RecipientId);
                    if (list == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    EndpointModel endpointModel = Endpoints.GetEndpoint(list.EndpointId);
                    if (endpointModel == null)
                    {
                        return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    // Uses the list's ExchangeServiceId as the organization id for the domain
                    // lookup, just as the add path does.
                    endpointModel.EWSService.SetExchangeDLPrimarySMTPEmailAddress(list, GetExchangeMailDomain(listDet.Domain, list.ExchangeServiceId), listDet.Address);

                    return Models.Shared.StatusDto.CreateInstance();
                }
            }
            catch (Exception ex)
            {
                LogService.WriteErrorLog(ex.Message);
                return Models.Shared.StatusDto.CreateInstance((int)HttpStatusCode.InternalServerError, MessageConstants.DataRetreivingError);
            }
        }

        #endregion

        #region ADVANCE SETTINGS


        /// <summary>
        /// Returns the advanced settings as read from the server. A missing record and a missing
        /// endpoint both give 404 NoRecords.
        /// </summary>
        public ExchangeDistributionListAdvancePropertiesDto GetListSettings(int listId)
        {
            try
            {
                using (IUnitOfWorkScope scope = this.UnitOfWorkService.CreateUnitOfWorkScope())
                {
                    ExchangeDistributionListDto list = scope.DistributionListRepositoryAsync.GetExchangeDistributionListDetails(listId);
                    if (list == null)
                    {
                        return ExchangeDistributionListAdvancePropertiesDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    EndpointModel endpointModel = Endpoints.GetEndpoint(list.EndpointId);
                    if (endpointModel == null)
                    {
                        return ExchangeDistributionListAdvancePropertiesDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    return endpointModel.EWSService.GetExchangeListSettings(list);
                }
            }
            catch (Exception ex)
            {
                LogService.WriteErrorLog(ex.Message);
                return ExchangeDistributionListAdvancePropertiesDto.CreateInstance((int)HttpStatusCode.InternalServerError, MessageConstants.DataRetreivingError);
            }
        }

        /// <summary>
        /// Applies five settings from the request to the loaded list and sends the list to the
        /// server. It then copies those five fields plus DisplayName back into the request object
        /// and returns that object. If UpdateListSettings changes any of those fields on the list,
        /// the change shows up in the response.
        /// </summary>
        public ExchangeDistributionListAdvancePropertiesDto UpdateListSettings(ExchangeDistributionListAdvancePropertiesDto listSettings)
        {
            try
            {
                using (IUnitOfWorkScope scope = this.UnitOfWorkService.CreateUnitOfWorkScope())
                {
                    ExchangeDistributionListDto list = scope.DistributionListRepositoryAsync.GetExchangeDistributionListDetails(listSettings.ExchangeDistributionListId);
                    if (list == null)
                    {
                        return ExchangeDistributionListAdvancePropertiesDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    EndpointModel endpointModel = Endpoints.GetEndpoint(list.EndpointId);
                    if (endpointModel == null)
                    {
                        return ExchangeDistributionListAdvancePropertiesDto.CreateInstance((int)HttpStatusCode.NotFound, MessageConstants.NoRecords);
                    }

                    // The request and the list use different names for two fields: IsHideFromList
                    // maps to HiddenFromAddressListsEnabled, and IsAllSenderAuthenticated maps to
                    // RequireSenderAuthenticationEnabled. The other three share names. Stored
                    // fields outside these five go to the server as loaded from the record.
                    list.HiddenFromAddressListsEnabled = listSettings.IsHideFromList;
                    list.RequireSenderAuthenticationEnabled = listSettings.IsAllSenderAuthenticated;
                    list.ReportToOriginatorEnabled = listSettings.ReportToOriginatorEnabled;
                    list.MaxSendSizeInKB = listSettings.MaxSendSizeInKB;
                    list.MaxReceiveSizeInKB = listSettings.MaxReceiveSizeInKB;

                    endpointModel.EWSService.UpdateListSettings(list);

                    // DisplayName comes only from the stored list, never from the request, so a
                    // display name sent in listSettings is replaced in the response.
                    listSettings.DisplayName = list.DisplayName;
                    listSettings.IsHideFromList = list.HiddenFromAddressListsEnabled;
                    listSettings.IsAllSenderAuthenticated = list.RequireSenderAuthenticationEnabled;
                    listSettings.ReportToOriginatorEnabled = list.ReportToOriginatorEnabled;
                    listSettings.MaxSendSizeInKB = list.MaxSendSizeInKB;
                    listSettings.MaxReceiveSizeInKB = list.MaxReceiveSizeInKB;

                    // The returned object is the caller's own instance, now carrying the
                    // written-back values.
                    return listSettings;
                }
            }
            catch (Exception ex)
            {
                LogService.WriteErrorLog(ex.Message);
                // Update failures are returned as a fresh settings DTO with status 500 and the
                // retrieval-error message, not as the caller's object.
                return ExchangeDistributionListAdvancePropertiesDto.CreateInstance((int)HttpStatusCode.InternalServerError, MessageConstants.DataRetreivingError);
            }
        }

        #endregion

    }
}
