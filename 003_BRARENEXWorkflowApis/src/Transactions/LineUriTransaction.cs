/*
 * Provisions Skype line URIs on a server endpoint and keeps a local SkypeLineUri row for each one.
 * Adding checks the user's quota, calls the endpoint, and can also set an emergency location. It
 * then inserts the local row and writes the quota count back. Deleting calls the server first and
 * removes the row only when the server agrees, then lowers the count. Reading details asks the
 * server and deletes the local row when the server no longer has the URI; the user listing relies
 * on this to drop stale entries. Endpoints is used without a null check, so it must be assigned
 * before any method that reaches the server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using AutoMapper;
using BRARENEX.Common.Provisioning.Dtos.Skype;
using BRARENEX.Common.Provisioning.Expressions.Skype;
using BRARENEX.Common.Provisioning.Dtos.Shared;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entity;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Models.Skype;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Types;
using BRARENEX.Workflow.Apis.Addons.Helpers;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class LineUriTransaction : TransactionBase, ILineUriTransaction
    {
        /// <summary>
        /// The gateway for every call to the Skype server in this class; nothing here assigns it.
        /// </summary>
        public IEndpointsTransaction Endpoints { get; set; }

        /// <summary>
        /// Order matters: quota check, then the remote add, then the optional emergency location,
        /// then the local insert. The local row exists only if the server accepted the URI.
        /// </summary>
        public StatusDto AddLineUri(LineUriDto lineUriDto)
        {
            var uriDetails = lineUriDto.LineUriSettings;
            var result = new StatusDto();

            // Check quota
            int lineUriCount;
            var quota = new SkypeQuotaTransaction();
            // A quota of zero or less skips both the limit check and the count update further
            // down, so the user is treated as unlimited.
            var allowedLineUriCount = quota.GetLineUriQuota(lineUriDto.AppUserId, lineUriDto.ServerRoleId);

            if (allowedLineUriCount > 0)
            {
                lineUriCount = quota.GetLineUriCount(lineUriDto.AppUserId, lineUriDto.ServerRoleId);

                // For example, with a quota of 5 and 5 URIs already counted, the request is
                // refused before any server call is made.
                if (lineUriCount >= allowedLineUriCount)
                {
                    result.StatusId = (int)StatusEnum.QuotaExceededException;
                    // The refusal is attributed to the local store rather than to the Skype
                    // server.
                    result.ServiceProvider = "ZenmezoDb";
                    result.TransactionDate = DateTime.UtcNow;
                    return result;
                }
            }
            //------------------------

            var endpoint = GetServerEndpoint((int)uriDetails.ServerEndpointId);
            // The endpoint comes from the settings' ServerEndpointId. Casting that int? throws if
            // it is unset, and GetServerEndpoint answers null for an unknown id.
            LoggingHelper logging = new LoggingHelper();
            logging.AddLineUriRequest(endpoint);

            using (new UnitOfWorkScope())
            {
                // The response is logged before its status is inspected, so failures are logged
                // too.
                var skypeResult = Endpoints.InitAddLineUri(uriDetails, endpoint);
                logging.AddLineUriResponse(skypeResult.StatusId, endpoint);
                //--------------
                result.ServiceProvider = skypeResult.ServiceProvider;
                result.StatusId = skypeResult.StatusId;

                // On any server failure the method returns the server's provider and status, and
                // no local row is written.
                if (skypeResult.StatusId != (int)StatusEnum.Backend_OperationSuccess)
                {
                    return result;
                }

                // This stays at StatusId 0 when no location is requested; the merge below reads 0
                // as "no location step ran".
                var skypeStatus = new StatusDto();

                // if locationId exists, add status response for setting emergency location
                if (uriDetails.LocationNumber != null)
                {
                    // fetch location number from Skype friendly name
                    var userDetails = Endpoints.InitGetUserDetails(uriDetails.LineUri, endpoint);
                    // Only a not-found failure from the first lookup triggers the second lookup;
                    // any other failure falls through to the else branch.
                    if (userDetails.StatusId == (int)StatusEnum.Backend_OperationFailed && userDetails.SubStatusId == (int)SubStatusEnum.RequestedResourceNotFound)
                    {
                        userDetails = Endpoints.InitGetCsUserDetails(uriDetails.LineUri, endpoint);
                    }
                    //--------------
                    if (userDetails.StatusId == (int)StatusEnum.Backend_OperationSuccess)
                    {
                        // StatusMessage holds a JSON list of users, and only the first entry is
                        // read, so it must contain at least one user.
                        var deserialized = JsonConvert.DeserializeObject<List<UserDto>>(userDetails.StatusMessage);
                        // The server's location values replace the caller's, and the
                        // LocationNumber written here is what gets stored as UseLocationId.
                        uriDetails.Location = deserialized[0].Location;
                        uriDetails.LocationNumber = deserialized[0].LocationNumber;

                        skypeStatus = Endpoints.InitSetUserEmergencyLocation(uriDetails, endpoint);
                        logging.SetEmergencyLocationResponse(skypeStatus.StatusId, endpoint);
                    }
                    else
                    {
                        // A failed lookup is carried into the merge below, even though the line
                        // URI itself was already added on the server.
                        skypeStatus.StatusId = userDetails.StatusId;
                        skypeStatus.SubStatusId = userDetails.SubStatusId;
                        skypeStatus.ServiceProvider = userDetails.ServiceProvider;
                    }
                }

                // Save to local DB regardless of emergency location status
                try
                {
                    // ADD NEW SKYPE LINEURI RECORD
                    SkypeLineUri newLineUriRecord = new SkypeLineUri
                    {
                        AssocApiUserId = lineUriDto.AppUserId,
                        DateCreated = DateTime.UtcNow,
                        LastUpdatedDate = DateTime.UtcNow,
                        LineUri = uriDetails.LineUri,
                        ServerEndpointId = endpoint.ApiEndpointId,
                        ServerFarmId = endpoint.ServerFarmId,
                        UseLocationId = uriDetails.LocationNumber
                    };
                    // ApiLineUriId is only filled after Commit, which is why the log call that
                    // follows comes after it.
                    LineUriRepo.Insert(newLineUriRecord);
                    LineUriRepo.Commit();

                    logging.AddLineUriResponse(newLineUriRecord.ApiLineUriId, endpoint);

                    // Update stats
                    if (allowedLineUriCount > 0)
                    {
                        // The count is read again and written back unchanged. There is no
                        // increment here, unlike the explicit decrement in DeleteLineUri.
                        lineUriCount = quota.GetLineUriCount(lineUriDto.AppUserId, lineUriDto.ServerRoleId);
                        quota.SetLineUriCount(lineUriDto.AppUserId, lineUriDto.ServerRoleId, lineUriCount);
                    }
                    //-----------------------
                }
                catch (Exception ex)
                {
                    // The line URI stays on the server, but the caller gets the local insert
                    // failure. The later merge is skipped.
                    result.StatusId = (int)StatusEnum.LocalApi_InsertException;
                    result.ServiceProvider = "ZenmezoDb";
                    logging.AddLineUriResponse(ex, endpoint);
                    //-----------
                    return result;
                }

                //------
                // If the SkypeStatus is not zero, then this was an attempt to assign a default location
                result.StatusId = skypeStatus.StatusId != 0 ? skypeStatus.StatusId : result.StatusId;
                // The sub-status always comes from the location step. For example, with add
                // success and location failed, the result is the failed status; with no location
                // requested, skypeStatus stays 0 and the add's success is kept.
                result.SubStatusId = skypeStatus.SubStatusId;

                // The location number tested here may have been overwritten by the server lookup
                // above.
                if (uriDetails.LocationNumber != null)
                {
                    // The provider is reported from the location step only when a location number
                    // is present; otherwise it keeps the add's provider.
                    result.ServiceProvider = skypeStatus.ServiceProvider;
                }
                //-----
            }

            return result;
        }

        //-------------------------------------------------------------------------------------------

        public LineUriListDto ListUserLineUris(LineUriSearchDto searchDetails)
        {
            // There are two search modes. A non-zero ServerRoleId matches rows of any endpoint in
            // that role and ignores every other criterion. Otherwise the user, farm and text
            // criteria are ANDed together.
            var filter = SkypePredicateBuilder.True<SkypeLineUri>();
            var uriList = new LineUriListDto();

            uriList.LineUris = new List<LineUriBriefDto>();

            using (new UnitOfWorkScope())
            {

                // Search Endpoints
                if (searchDetails.ServerRoleId != 0)
                {
                    // Materialised once, because both the copy loop and the predicate loop need
                    // the length.
                    var endpointsInRole = EndpointsInRole(searchDetails.ServerRoleId).ToArray();

                    var endpointGroup = new int[endpointsInRole.Length];

                    int loopCount = endpointsInRole.Length;

                    for (int i = 0; i < endpointsInRole.Length; i++)
                    {
                        endpointGroup[i] = endpointsInRole[i];
                    }
                    /***********************************************/

                    // no in clause with skip/take
                    // so using predicate instead
                    var filterGroup = SkypePredicateBuilder.True<SkypeLineUri>();

                    // This builds (True AND id == e0) OR id == e1 OR ... For endpoints {4, 7}, a
                    // row matches when its endpoint is 4 or 7. A role with no endpoints leaves the
                    // predicate True, which matches every row.
                    for (var i = 0; i < loopCount; i++)
                    {
                        if (i == 0)
                        {
                            filterGroup = filterGroup.And(filter.And(s => s.ServerEndpointId == endpointGroup[0]));
                        }
                        else
                        {
                            // A fresh local per iteration gives each lambda its own id. Capturing
                            // the shared loop variable i would give every lambda i's final value
                            // when the query runs.
                            var endpointId = endpointGroup[i];
                            filterGroup = filterGroup.Or(filter.And(s => s.ServerEndpointId == endpointId));
                        }
                    }

                    // PageCount is the ceiling of count divided by size; for example, 23 rows at
                    // size 10 gives 3. A PageSize of 0 makes the decimal division throw.
                    uriList.PagingDetails = new PagingDto
                    {
                        Page = searchDetails.Page,
                        PageSize = searchDetails.PageSize,
                        PageCount = (int)Math.Ceiling(Convert.ToDecimal(LineUriRepo.FindBy(filterGroup).Count()) / searchDetails.PageSize)
                    };

                    var lineUris = LineUriRepo.GetPaged<int>(searchDetails.Page, searchDetails.PageSize, filterGroup);

                    // Each Mapper instance shares one static AutoMapper configuration, so creating
                    // one per call costs nothing extra.
                    var mapper = new Mapper();

                    foreach (var item in lineUris)
                    {
                        uriList.LineUris.Add(mapper.Map<SkypeLineUri, LineUriBriefDto>(item));
                    }

                    // Returning here means AppUserId, ServerFarmId and LineUriContains are never
                    // applied in role mode.
                    return uriList;
                }

                // Search App User's LineUris
                if (searchDetails.AppUserId != 0)
                {
                    // The lambda captures searchDetails, so the value is read when the query runs,
                    // not when the filter is built.
                    filter = filter.And(s => s.AssocApiUserId == searchDetails.AppUserId);
                }

                // Search Organization (Server Farm)
                if (searchDetails.ServerFarmId != 0)
                {
                    filter = filter.And(s => s.ServerFarmId == searchDetails.ServerFarmId);
                }

                // Search LineUri
                if (!string.IsNullOrEmpty(searchDetails.LineUriContains))
                {
                    filter = filter.And(s => s.LineUri.Contains(searchDetails.LineUriContains));
                }

                uriList.PagingDetails = new PagingDto
                {
                    Page = searchDetails.Page,
                    PageSize = searchDetails.PageSize,
                    PageCount = (int)Math.Ceiling(Convert.ToDecimal(LineUriRepo.FindBy(filter).Count()) / searchDetails.PageSize)
                };
                var lineuris = LineUriRepo.GetPaged<int>(searchDetails.Page, searchDetails.PageSize, filter);

                var newMapper = new Mapper();

                foreach (var item in lineuris)
                {
                    uriList.LineUris.Add(newMapper.Map<SkypeLineUri, LineUriBriefDto>(item));
                }

                return uriList;
            }

        }

        //-------------------------------------------------------------------------------------------

        public LineUriDto GetLineUriDetails(int lineUriId)
        {
            // Returns either the server's view merged with local ids or an object carrying only a
            // Status. Callers test LineURI for null to tell these apart.
            LoggingHelper logging = new LoggingHelper();
            var getUri = new LineUriDto();

            using (new UnitOfWorkScope())
            {
                var uriItem = LineUriRepo.GetById(lineUriId).FirstOrDefault();
                if (uriItem == null)
                {
                    // An unknown id gives an empty DTO with no Status set here.
                    return new LineUriDto(); ;
                }

                var endpoint = GetServerEndpoint(uriItem.ServerEndpointId);
                logging.GetLineUriByIdRequest(endpoint);

                var skypeUri = Endpoints.InitGetLineUriDetails(uriItem.LineUri, endpoint);
                logging.GetLineUriByIdResponse(skypeUri.StatusId, endpoint);
                //-------------------------------------
                if (skypeUri.StatusId == (int)StatusEnum.HttpRequest_NoResponse && skypeUri.SubStatusId == (int)SubStatusEnum.CommunicationObjectFaulted)
                {
                    var connectionId = Endpoints.InitConnections(endpoint);
                    skypeUri = Endpoints.InitGetLineUriDetails(uriItem.LineUri, endpoint);
                    logging.GetLineUriByIdResponse(skypeUri.StatusId, endpoint);
                }
                // The server no longer has this URI, so the local row is deleted. The status is
                // rewritten to the same failed/not-found pair that AddLineUri's lookup uses.
                if(skypeUri.StatusId == (int)StatusEnum.HttpRequest_NotFound)
                {

                    LineUriRepo.Delete(uriItem);
                    LineUriRepo.Commit();

                    skypeUri.StatusId = (int)StatusEnum.Backend_OperationFailed;
                    skypeUri.SubStatusId = (int)SubStatusEnum.RequestedResourceNotFound;
                }
                //------
                getUri.Status = new StatusDto
                {
                    ServiceProvider = skypeUri.ServiceProvider,
                    StatusId = skypeUri.StatusId
                };


                // On success getUri is replaced by the deserialised object, so the Status set just
                // above is discarded and ids are copied from the local row.
                if (skypeUri.StatusId == (int)StatusEnum.Backend_OperationSuccess)
                {
                    getUri = JsonConvert.DeserializeObject<List<LineUriDto>>(skypeUri.StatusMessage)[0];
                    getUri.ServerRoleId = endpoint.ApiServerRoleId;
                    getUri.ApiLineUriId = uriItem.ApiLineUriId;
                    getUri.LineUriSettings.ServerEndpointId = endpoint.ApiEndpointId;
                    // The deserialised DTO's own StatusMessage carries a second JSON list, holding
                    // the applications.
                    getUri.Applications = JsonConvert.DeserializeObject<List<AudioVideoApplicationDto>>(getUri.StatusMessage);
                    getUri.AppUserId = uriItem.AssocApiUserId;
                }
            }

            return getUri;
        }

        //-------------------------------------------------------------------------------------------

        public StatusDto DeleteLineUri(int lineUriId, int apiUserId = 0)
        {
            // A missing row returns a provisioning exception without touching the server.
            LoggingHelper logging = new LoggingHelper();
            StatusDto status = new StatusDto();
            using (new UnitOfWorkScope())
            {
                var lineUri = LineUriRepo.GetById(lineUriId).FirstOrDefault();

                if (lineUri == null)
                {
                    status.StatusId = (int)StatusEnum.Provisioning_ProvisioningException;
                    return status;
                }
                var endpoint = GetServerEndpoint(lineUri.ServerEndpointId);
                logging.DeleteLineUriRequest(endpoint);

                // An apiUserId of 0 means the count is charged to the row's owner.
                if (apiUserId == 0)
                {
                    apiUserId = lineUri.AssocApiUserId;
                }

                var skypeResult = Endpoints.InitDeleteLineUri(lineUri.LineUri, endpoint);
                logging.DeleteLineUriResponse(skypeResult.StatusId, endpoint);

                status.ServiceProvider = skypeResult.ServiceProvider;
                status.StatusId = skypeResult.StatusId;
                status.SubStatusId = skypeResult.SubStatusId;

                // Not-found on the server is treated like success, so the local row is removed
                // when the server has already lost the URI.
                if (skypeResult.StatusId == (int)StatusEnum.Backend_OperationSuccess || 
                    (skypeResult.StatusId == (int)StatusEnum.HttpRequest_NotFound && skypeResult.SubStatusId == (int)SubStatusEnum.RequestedResourceNotFound))
                {
                    LineUriRepo.Delete(lineUri);
                    LineUriRepo.Commit();

                    //----------------
                    // update stats and settings
                    var quota = new SkypeQuotaTransaction(apiUserId);
                    // The stored count is lowered by one; for example, 3 becomes 2. The role comes
                    // from the deleted row's ServerFarm.
                    var userLineUri = quota.GetLineUriCount(apiUserId, lineUri.ServerFarm.ApiServerRoleId);
                    quota.SetLineUriCount(apiUserId, lineUri.ServerFarm.ApiServerRoleId, userLineUri - 1);
                    //----------------
                }

                // The server's status is returned even when the local row was kept.
                return status;
            }
        }

        //-------------------------------------------------------------------------------------------

        public StatusDto AssignLineUri2User(AssignLineUriListDto assignUriDto)
        {
            // Only the server is changed; no local row is updated. An empty AssignUri list leaves
            // StatusId at its initial value.
            var uriDetails = assignUriDto;

            StatusDto status = new StatusDto();

            using (new UnitOfWorkScope())
            {
                foreach (var item in uriDetails.AssignUri)
                {
                    var uriItem = LineUriRepo.GetById(item.LineUriId).FirstOrDefault();
                    
                    if(uriItem != null)
                    {
                        var endpoint = GetServerEndpoint(uriItem.ServerEndpointId);

                        var skypeStatus = Endpoints.InitAssignLineUri2User(item, endpoint);
                        // The first failure sticks: results overwrite only while the status is
                        // unset or success. For example, success, failed, success ends as failed.
                        // A missing row, however, overwrites unconditionally.
                        if (status.StatusId == 0 || status.StatusId == (int)StatusEnum.Backend_OperationSuccess)
                        {
                            status.StatusId = skypeStatus.StatusId;
                        }
                    }
                    else
                    {
                        status.StatusId = (int)StatusEnum.Provisioning_ProvisioningException;
                    }
                }
                return status;
            }
        }

        //-------------------------------------------------------------------------------------------

        #region The skype-server routes' forms

        /// <summary>
        /// Adds the line URI on the endpoint of its server role for the acting user; answers the line URI as
        /// kept, none when it is refused (or the role has no endpoint).
        /// </summary>
        public IList<LineUriDto> AddLineUriAssignment(LineUriDto lineUriDto)
        {
            // Cast to int? makes an empty role yield null instead of 0; only the role's first
            // endpoint is used.
            var endpointId = EndpointsInRole(lineUriDto.ServerRoleId).Cast<int?>().FirstOrDefault();
            if (endpointId == null)
            {
                return new List<LineUriDto>();
            }
            // Settings are created when absent so that the URI and endpoint can be placed where
            // AddLineUri reads them.
            lineUriDto.LineUriSettings = lineUriDto.LineUriSettings ?? new SkypeLineUriPDto();
            lineUriDto.LineUriSettings.LineUri = lineUriDto.LineURI;
            lineUriDto.LineUriSettings.ServerEndpointId = endpointId;

            var status = AddLineUri(lineUriDto);
            // AddLineUri can report a location failure after the row was already saved; that case
            // also answers an empty list.
            if (status.StatusId != (int)StatusEnum.Backend_OperationSuccess)
            {
                return new List<LineUriDto>();
            }
            using (new UnitOfWorkScope())
            {
                // The lookup is by URI text over all endpoints, so it can return several rows.
                // Description is echoed from the request, not stored.
                return LineUriRepo.FindBy(u => u.LineUri == lineUriDto.LineURI)
                    .Select(u => ToDto(u, lineUriDto.Description))
                    .ToList();
            }
        }

        /// <summary>
        /// Every line URI kept.
        /// </summary>
        public IList<LineUriDto> ListUserLineUris()
        {
            // A user of 0 and a null text leave both filters off.
            return ListUserLineUris(0, null);
        }

        /// <summary>
        /// The line URIs added for the user (all users: 0) whose number holds uri (any: empty) that the Skype server
        /// holds, each with the user it holds it assigned to (AssignedTo, its name; IsUsed).
        /// </summary>
        public IList<LineUriDto> ListUserLineUris(int userId, string uri)
        {
            var filter = SkypePredicateBuilder.True<SkypeLineUri>();
            if (userId != 0)
            {
                filter = filter.And(u => u.AssocApiUserId == userId);
            }
            if (!string.IsNullOrEmpty(uri))
            {
                filter = filter.And(u => u.LineUri.Contains(uri));
            }
            List<LineUriDto> lineUris;
            using (new UnitOfWorkScope())
            {
                // ToDto reads the ServerFarm navigation, so the projection must finish inside the
                // scope.
                lineUris = LineUriRepo.FindBy(filter).OrderBy(u => u.ApiLineUriId).Select(u => ToDto(u, null)).ToList();
            }
            // a line URI the server no longer holds is deleted when read (GetLineUriDetails), and not listed
            foreach (var lineUri in lineUris.ToList())
            {
                // Each row costs one server call. That call also deletes rows the server no longer
                // has.
                var details = GetLineUriDetails(lineUri.LineURIId);
                if (details.LineURI == null)
                {
                    // Removing during the loop is allowed because the loop walks a copy made by
                    // ToList.
                    lineUris.Remove(lineUri);
                    continue;
                }
                int assignedTo;
                lineUri.IsUsed = details.IsUsed;
                // The first application's Name is parsed as a user id. For example, "42" gives 42,
                // while a missing or non-numeric name gives 0, meaning unassigned.
                lineUri.AssignedTo = int.TryParse(details.Applications?.FirstOrDefault()?.Name, out assignedTo) ? assignedTo : 0;
                using (var scope = new UnitOfWorkScope())
                {
                    // An id with no matching user leaves the name null.
                    lineUri.AssignedToUserName = lineUri.AssignedTo == 0 ? null : scope.Repository<BRARENEX.DAL.Entities.User>().GetById(lineUri.AssignedTo)?.UserName;
                }
            }
            return lineUris;
        }

        /// <summary>
        /// Assigns the line URIs to their users on the Skype server; answers the status, with the line URIs
        /// assigned as its ReturnedObject, or HasErrors when one was refused.
        /// </summary>
        public StatusDto AssignUserLineUri(AssignLineUriListDto assignUriDto)
        {
            var status = AssignLineUri2User(assignUriDto);
            // IsSuccess and HasErrors are always opposites, derived only from the combined status.
            status.IsSuccess = status.StatusId == (int)StatusEnum.Backend_OperationSuccess;
            status.HasErrors = !status.IsSuccess;
            if (status.IsSuccess)
            {
                using (new UnitOfWorkScope())
                {
                    // Ids with no row add nothing, so the list can be shorter than the request.
                    status.ReturnedObject = assignUriDto.LineUris
                        .SelectMany(u => LineUriRepo.GetById(u.LineUriId))
                        .Select(u => ToDto(u, null))
                        .ToList();
                }
            }
            return status;
        }

        #endregion

        #region Data

        /// <summary>
        /// Each instance owns its own repositories.
        /// </summary>
        private SkypeLineUriRepository LineUriRepo { get; } = new SkypeLineUriRepository();

        private ServerEndpointRepository ServerRepo { get; } = new ServerEndpointRepository();

        /// <summary>
        /// The endpoint of the id given (a server role's), or null.
        /// </summary>
        private ServerEndpoint GetServerEndpoint(int serverEndpointId)
        {
            return ServerRepo.GetById(serverEndpointId).FirstOrDefault();
        }

        /// <summary>
        /// The ids of the endpoints of the server role.
        /// </summary>
        private IEnumerable<int> EndpointsInRole(int serverRoleId)
        {
            // The query is deferred; it runs each time a caller enumerates it.
            return ServerRepo.FindBy(e => e.ApiServerRoleId == serverRoleId).Select(e => e.ApiEndpointId);
        }

        /// <summary>
        /// The mapper the lists make (new Mapper()): maps a row by the maps of the Skype profile.
        /// </summary>
        private new class Mapper
        {
            /// <summary>
            /// Static, so the profile's configuration is built once and shared by every instance.
            /// </summary>
            private static readonly IMapper _mapper = new MapperConfiguration(cfg => cfg.AddProfile<Profiles.SkypeProfile>()).CreateMapper();

            public TDestination Map<TSource, TDestination>(TSource source)
            {
                return _mapper.Map<TSource, TDestination>(source);
            }
        }

        /// <summary>
        /// ServerFarm must be loaded on the row, or the role reads throw. IsUsed and the assignment
        /// fields are left for callers to fill.
        /// </summary>
        private static LineUriDto ToDto(SkypeLineUri lineUri, string description)
        {
            return new LineUriDto
            {
                LineURIId = lineUri.ApiLineUriId,
                LineURI = lineUri.LineUri,
                ServerRoleId = lineUri.ServerFarm.ApiServerRoleId,
                AddedBy = lineUri.AssocApiUserId,
                Description = description,
                SkypeFederatedDomainWithSerRoleIdJoined = new SkypeFederatedDomainDto { ServerRoleId = lineUri.ServerFarm.ApiServerRoleId }
            };
        }

        #endregion
    }
}
