/*
 * Handles distribution-list requests by driving a server object, resolved per call from a
 * unit-of-work scope, alongside the resource records kept in ResourceResources. Every public
 * method opens its own scope. Apart from the full search, each one calls DoImpersonation with the
 * id it acts on before any server call. Reads then map, sort and page results into DTOs, while
 * changes go to the server and, for deletion and membership changes, to the records as well. The
 * server is told which list by one of three handles: the numeric id as text, the record's
 * ResourceAlias, or the inherited Identity. OrganizationId and ApiUserId are set on the instance
 * by the create and search methods rather than passed along, and deletion alone also creates and
 * runs triggers for the list's endpoints.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BRARENEX.Common.Constants;
using BRARENEX.DAL;
using BRARENEX.DAL.Core.Base;
using BRARENEX.DAL.Entities;
using BRARENEX.DAL.Mapper;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Apis.Utils.Utils;


namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class ExchangeDistributionListTransaction : ExchangeBaseTransaction, IExchangeDistributionListTransaction
    {
        /// <summary>
        /// Among the methods here only DeleteExchangeDistributionList reads this, and it must be
        /// assigned before that method runs, since Retrieve is called through it with no null
        /// check.
        /// </summary>
        public IEndpointsTransaction Endpoints { get; set; }

        /// <summary>
        /// Read only by DeleteExchangeDistributionList among these methods, to create one trigger
        /// per endpoint; like Endpoints it must be set first.
        /// </summary>
        public ITriggersTransaction Triggers { get; set; }

        /// <summary>
        /// Creates the list on the server and returns it mapped to a new DTO. The caller's
        /// ApiUserId serves both as the resource to impersonate and as the administrator added
        /// afterwards.
        /// </summary>
        public ExchangeDistributionListDto AddExchangeDistributionList(ExchangeDistributionListDto listDetails)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = listDetails.ApiUserId;
                // OrganizationId and ApiUserId are written onto the instance before impersonation
                // and the server call, so inherited code that reads them during those calls sees
                // this request's values.
                OrganizationId = listDetails.OrganizationId;
                ApiUserId = listDetails.ApiUserId;
                var server = unitOfWorkScope.Resolve<IExchangeServerBaseTransaction>();

                DoImpersonation(unitOfWorkScope, resourceId);

                // The argument order matters: the request's DisplayName and Alias come first, then
                // the inherited OrganizationalUnit, Identity, SamAccountName, DisplayName and
                // PrimarySmtpAddress as they stand after DoImpersonation, then the request's mail
                // settings, password, scope and type.
                var distributionlist = server.NewDistributionList(listDetails.DisplayName, listDetails.Alias, OrganizationalUnit, Identity, SamAccountName, DisplayName, PrimarySmtpAddress, listDetails.MailEnabled, listDetails.EmailAddress, listDetails.ListPassword, listDetails.GroupScope, listDetails.GroupType);

                // Runs only after NewDistributionList returns; if the server call throws, no
                // administrator is added.
                AddAdministrator(unitOfWorkScope, resourceId, listDetails.ApiUserId);

                // The DTO is filled from what the server returned for the new list; nothing from
                // AddAdministrator goes into it.
                return Mapper.Map(distributionlist, new ExchangeDistributionListDto());
            }
        }

        /// <summary>
        /// Returns one page of lists, either all of them or those whose chosen attribute starts
        /// with the search text, sorted by the Meta settings, with Meta.TotalCount set to the
        /// number of matches before paging.
        /// </summary>
        public ExchangeDistributionListsDto GetAllExchangeDistributionLists(
            ExchangeDistributionListSearchDto searchDetails)
        {
            using (GetUnitOfWorkScope())
            {
                var resourceId = searchDetails.ApiUserId;
                OrganizationId = searchDetails.OrganizationId;

                // Meta is a reference type (its TotalCount is assigned through the property
                // below), so result and the request share one Meta object and the count written
                // later is seen through both.
                var result = new ExchangeDistributionListsDto { Meta = searchDetails.Meta };

                // Sort keys the request may name: "name", "alias" and "email"; what happens with
                // any other key is decided inside Sort.
                var orderByFuncs = new Dictionary<string, Func<ActiveDirectoryExchangeDistributionListDto, object>>
            {
                {"name", x => x.ListName },
                {"alias", x => x.Alias },
                {"email", x => x.PrimaryEmailAddress }
            };

                IEnumerable<ActiveDirectoryExchangeDistributionListDto> output;

                // A null or zero-length filter takes the unfiltered path, where the attribute is
                // neither checked nor used.
                if (searchDetails.SearchFilter.Eq(null) || searchDetails.SearchFilter.Length == 0)
                {
                    // get all distribution lists
                    output = GetAllActiveDirectoryExchangeDistributionLists();
                }
                else
                {
                    var attribute = searchDetails.SearchFilterAttribute ?? string.Empty;
                    // The attribute is written into the query unescaped, so only letters, digits,
                    // '-', ';' and '.' are let through: "mail" passes, "mail)(x" throws. A null
                    // attribute becomes empty, which passes because All over no characters is
                    // true, giving a query that starts with '='.
                    if (!attribute.All(c => char.IsLetterOrDigit(c) || c == '-' || c == ';' || c == '.'))
                    {
                        throw new ArgumentException("Invalid search filter attribute.", nameof(searchDetails));
                    }

                    // The value is escaped and a trailing '*' is added, making a starts-with
                    // match: attribute "mail" and filter "a(b" give "mail=a\28b*".
                    var query = $"{attribute}={EscapeLdapFilterValue(searchDetails.SearchFilter)}*";

                    // .Result blocks until the search finishes; a failed search surfaces as an
                    // AggregateException wrapping the original error.
                    output = SearchActiveDirectoryExchangeDistributionLists(query).Result;
                }

                var soredOutput = Sort(output, searchDetails.Meta, orderByFuncs);

                // Paging runs on the sorted sequence, and the page is mapped onto result, which
                // already carries Meta.
                Mapper.Map(soredOutput.Paginate(searchDetails.Meta.Page, searchDetails.Meta.Size), result);
                // Counts all of output, not just the page, so a client can work out how many pages
                // there are.
                result.Meta.TotalCount = output.Count();

                return result;
            }
        }

        /// <summary>
        /// Reads the list from the directory after impersonating it, then fills ApiUserId and
        /// DirectoryServiceIdentifier from the list's resource record. The directory read comes
        /// before the record check, so a missing record still costs that read before the throw.
        /// </summary>
        public ExchangeDistributionListDto GetExchangeDistributionListDetails(int listId)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = listId;

                DoImpersonation(unitOfWorkScope, resourceId);

                // GetActiveDirectoryExchangeDistributionList takes no id; the list it reads rests
                // on the DoImpersonation call made with listId just before.
                var result =
                    Mapper.Map(GetActiveDirectoryExchangeDistributionList().Result, new ExchangeDistributionListDto());
                var resource = unitOfWorkScope.Repositories.ResourceResources.GetById(listId);
                if (resource == null)
                {
                    throw new InvalidOperationException(Resources.Messages.DistributionListNotFound);
                }
                // ResourceAlias must hold an integer.
                result.ApiUserId = int.Parse(resource?.ResourceAlias);
                result.DirectoryServiceIdentifier = resource?.DirectoryServiceIdentifier;

                return result;

            }
        }

        /// <summary>
        /// Deletes the list on the server, deletes its record, then notifies each endpoint
        /// registered for the list with a list-deleted trigger whose ApiResourceId is the caller's
        /// apiUserId.
        /// </summary>
        public StatusDto DeleteExchangeDistributionList(int distributionlistId, int apiUserId)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = distributionlistId;
                var resourceApiUserId = apiUserId;

                var server = unitOfWorkScope.Resolve<IExchangeServerBaseTransaction>();

                DoImpersonation(unitOfWorkScope, resourceId);

                // The server is told which list by the inherited Identity, not by the id. The
                // server delete runs before the record delete, so if it throws the record remains.
                server.DeleteDistributionList(Identity);

                unitOfWorkScope.Repositories.ResourceResources.DeleteById(distributionlistId);

                // Endpoints are looked up by the list id after its record is deleted, so Retrieve
                // is given only the id.
                var endpoints = Endpoints.Retrieve(resourceId);

                // ToList forces one Triggers.Create per endpoint right here; without it the Select
                // would stay lazy and the creates would run only when ExecuteTriggers enumerates.
                // No endpoints gives an empty trigger list.
                var triggers = endpoints.Select(endpoint => Triggers.Create(new TriggerExchangeDistributionListDto { EndpointId = endpoint.EndpointId, EventFilter = EventFilterOptions.ExchangeListDeleted, ApiResourceId = resourceApiUserId })).ToList();

                unitOfWorkScope.RollbackChanges();

                // Triggers run last, after both the server and the record deletes.
                ExecuteTriggers(triggers, resourceId);

                return new StatusDto();
            }
        }

        /// <summary>
        /// Despite the name, this replaces the list's members: every current child record is
        /// removed on the server, then each user in the request is added and recorded. With current
        /// children A and B and users B and C, the server sees the removal of A and B, then the
        /// addition of B and C.
        /// </summary>
        public StatusDto UpdateExchangeDLAdministrator(UpdateExchangeDLAdminDto listAdminDto)
        {

            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = listAdminDto.ExchangeDistributionListId;

                var server = unitOfWorkScope.Resolve<IExchangeServerBaseTransaction>();

                // The child records give the distinguished names to remove and are read before
                // impersonation. The list is named to the server by its numeric id as text.
                var adObjects = unitOfWorkScope
                    .Repositories
                    .ResourceResources
                    .GetByParentResourceId(listAdminDto.ExchangeDistributionListId)
                    .Select(r => new BRARENEX.Workflow.Amazon.Models.ActiveDirectory.ActiveDirectoryObject
                    {
                        DistinguishedName = r.DirectoryServiceIdentifier
                    }).ToList()
                    .ToList();

                DoImpersonation(unitOfWorkScope, resourceId);

                // remove all group members
                server.RemoveMembersFromDistributionList(listAdminDto.ExchangeDistributionListId.ToString(), adObjects);

                // The same list object is reused for the additions, so it must be emptied after
                // the removal call.
                adObjects.Clear();

                // add new users and update db
                foreach (var user in listAdminDto.Users)
                {
                    // Each user id must have a record, since its DirectoryServiceIdentifier is
                    // read without a null check; by this point the removal has already run on the
                    // server.
                    var resource = unitOfWorkScope.Repositories.ResourceResources.GetById(user.DistributionListMemberId);

                    adObjects.Add(new BRARENEX.Workflow.Amazon.Models.ActiveDirectory.ActiveDirectoryObject
                    {
                        DistinguishedName = resource.DirectoryServiceIdentifier
                    });

                    // Records are written one user at a time, so a failure part way through leaves
                    // the earlier users recorded.
                    InsertOrUpdateDbEntities(unitOfWorkScope, resourceId, user.DistributionListMemberId);
                }

                // update member
                server.AddMembersToDistributionList(listAdminDto.ExchangeDistributionListId.ToString(), adObjects);

                // The add call runs once, after the loop, with every new member at once.
                return new StatusDto();
            }

        }



        /// <summary>
        /// Returns the flattened member list that GetFlatMembers builds for the impersonated list.
        /// </summary>
        public ExchangeDistributionListMembersDto GetExchangeListMembers(int listId)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = listId;

                DoImpersonation(unitOfWorkScope, resourceId);

                var flatList = GetFlatMembers(unitOfWorkScope, resourceId);

                return new ExchangeDistributionListMembersDto {ExchangeRecipients = flatList};
            }
        }

        /// <summary>
        /// Records the requested recipients as children of the list, then sends the server every
        /// child record the list now has, with the list named by its ResourceAlias.
        /// </summary>
        public StatusDto AddExchangeDLMembers(ExchangeDistributionListMembersDto listMembersDetails)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var ousInPath = new Dictionary<string, string>();
                var resourceId = listMembersDetails.ExchangeDistributionListId;
                var server = unitOfWorkScope.Resolve<IExchangeServerBaseTransaction>();

                // The records are written before impersonation and before the server call, so if
                // the server call throws they stay written.
                InsertOrUpdateDbEntities(unitOfWorkScope, resourceId, listMembersDetails.ExchangeRecipients);

                var resource = unitOfWorkScope.Repositories.ResourceResources.GetById(listMembersDetails.ExchangeDistributionListId);

                DoImpersonation(unitOfWorkScope, resourceId);

                // GetAllByParent is read after the insert, so the server call gets every child
                // record it returns, not only the recipients in this request.
                var members = unitOfWorkScope.Repositories.ResourceResources.GetAllByParent(listMembersDetails.ExchangeDistributionListId);

                var membersFQDN = new List<BRARENEX.Workflow.Amazon.Models.ActiveDirectory.ActiveDirectoryObject>();

                foreach (var item in members)
                {
                    membersFQDN.Add(new BRARENEX.Workflow.Amazon.Models.ActiveDirectory.ActiveDirectoryObject
                    {
                        DistinguishedName = item.DirectoryServiceIdentifier
                    });
                }


                // resource was read by id without a null check; a list id with no record throws
                // here, after the records were already written.
                server.AddMembersToDistributionList(resource.ResourceAlias, membersFQDN);

                return new StatusDto();
            }
        }

        /// <summary>
        /// Removes one recipient from the list on the server, by its distinguished name, and then
        /// unlinks its record from the list.
        /// </summary>
        public StatusDto RemoveExchangeListMembers(ExchangeRecipientListDto listDet)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = listDet.ListId;
                var server = unitOfWorkScope.Resolve<IExchangeServerBaseTransaction>();

                DoImpersonation(unitOfWorkScope, resourceId);

                var resource = unitOfWorkScope.Repositories.ResourceResources.GetById(resourceId);

                // The recipient must have a record, since both its PrimaryMailAddress and its
                // DirectoryServiceIdentifier are read from it.
                var recipientDLResource = unitOfWorkScope.Repositories.ResourceResources.GetById(listDet.RecipientResourceId);

                // The mail address is escaped before it goes into the search text, so a '*' or '('
                // in it matches literally.
                var res = SearchActiveDirectoryUser($"EmailAddress={EscapeLdapFilterValue(recipientDLResource.PrimaryMailAddress)}").Result;

                var item = new BRARENEX.Workflow.Amazon.Models.ActiveDirectory.ActiveDirectoryObject()
                {
                    DistinguishedName = recipientDLResource.DirectoryServiceIdentifier
                };

                // The server removal comes before the unlink, so if the server call throws the
                // record stays linked.
                server.RemoveMembersFromDistributionList(resource.ResourceAlias, new List<BRARENEX.Workflow.Amazon.Models.ActiveDirectory.ActiveDirectoryObject>() { item });
                // the member's record leaves the list too (a change of the records is committed when made)
                unitOfWorkScope.Repositories.ResourceResources.Unlink(resourceId, listDet.RecipientResourceId);

                unitOfWorkScope.RollbackChanges();

                return new StatusDto();

            }
        }

        /// <summary>
        /// Returns the administrators that GetFlatExchangeAdmins builds for the impersonated list.
        /// </summary>
        public ExchangeDistributionLisAdministratorsDto GetExchangeListAdministrators(int listId)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = listId;

                DoImpersonation(unitOfWorkScope, resourceId);

                var listOwners = GetFlatExchangeAdmins(unitOfWorkScope, resourceId);

                return new ExchangeDistributionLisAdministratorsDto {ExchangeRecipients = listOwners};
            }
        }

        /// <summary>
        /// Grants the administrators on the server, which keeps them (the group's records are its members only).
        /// </summary>
        public StatusDto AddExchangeListAdministrators(ExchangeDistributionLisAdministratorsDto listAdmins)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var ousInPath = new Dictionary<string, string>();
                var resourceId = listAdmins.ExchangeDistributionListId;

                DoImpersonation(unitOfWorkScope, resourceId);

                // The list record is read after impersonation, and its ResourceAlias names the
                // list to the server. Administrators are sent as email addresses, unlike the
                // removal below, which sends distinguished names.
                var resource =
                    unitOfWorkScope.Repositories.ResourceResources.GetById(listAdmins.ExchangeDistributionListId);


                var server = unitOfWorkScope.Resolve<IExchangeServerBaseTransaction>();

                // The server call is skipped when no administrators are given.
                if (listAdmins.ExchangeRecipients.Count > 0)
                    server.AddAdministratorsToDistributionList(resource.ResourceAlias,
                        listAdmins.ExchangeRecipients.Select(t => t.EmailAddress).ToList());

                return new StatusDto();
            }
        }

        /// <summary>
        /// Each administrator is removed on the server (a member stays a member). If one
        /// fails, the earlier ones stay removed.
        /// </summary>
        public StatusDto RemoveExchangeListAdministrators(ExchangeDistributionLisAdministratorsDto listAdmins)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = listAdmins.ExchangeDistributionListId;
                var server = unitOfWorkScope.Resolve<IExchangeServerBaseTransaction>();

                DoImpersonation(unitOfWorkScope, resourceId);

                // One server call per administrator, each carrying a one-item list; the list is
                // named by its numeric id as text.
                foreach (var item in listAdmins.ExchangeRecipients)
                {
                    // Each entry's DistributionListMemberId must have a record, since its
                    // DirectoryServiceIdentifier is read without a check.
                    var resourceItem = unitOfWorkScope.Repositories.ResourceResources.GetById(item.DistributionListMemberId);

                    server.RemoveAdministratorsFromDistributionList(resourceId.ToString(), new List<BRARENEX.Workflow.Amazon.Models.ActiveDirectory.ActiveDirectoryObject>() { new BRARENEX.Workflow.Amazon.Models.ActiveDirectory.ActiveDirectoryObject { DistinguishedName = resourceItem.DirectoryServiceIdentifier } });
                }


                return new StatusDto();
            }
        }

        /// <summary>
        /// Returns one page of the lists held by the given administrator, sorted with the same
        /// three keys as the full search. Unlike that search it sets no TotalCount, so Meta keeps
        /// whatever count the request carried.
        /// </summary>
        public ExchangeDistributionListsDto GetExchangeListsByAdministrator(
            GetExchangeDistributionListByAdministratorDto administratorDto)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = administratorDto.AdministratorId;

                var result = new ExchangeDistributionListsDto {Meta = administratorDto.Meta};

                // Impersonation here uses the administrator's id, not a list id.
                DoImpersonation(unitOfWorkScope, resourceId);

                var output = GetExchangeDLsByAdmin(administratorDto.AdministratorId);

                var orderByFuncs = new Dictionary<string, Func<ActiveDirectoryExchangeDistributionListDto, object>>
            {
                {"name", x => x.ListName },
                {"alias", x => x.Alias },
                {"email", x => x.PrimaryEmailAddress }
            };

                // Sort and Paginate read the request's Meta, so page, size and sort key all come
                // from the caller.
                var soredOutput = Sort(output, administratorDto.Meta, orderByFuncs);

                Mapper.Map(soredOutput.Paginate(administratorDto.Meta.Page, administratorDto.Meta.Size), result);

                return result;
            }
        }

        /// <summary>
        /// Answers whether a resource is a child of the list by comparing distinguished names: the
        /// list's children are read, and the first whose DirectoryServiceIdentifier equals the user
        /// record's is taken.
        /// </summary>
        public IsUserListMemberOutputDto IsUserDistributionListMember(IsUserListMemberDto memberDto)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = memberDto.DistributionListId;
                var userId = memberDto.ResourceId;

                DoImpersonation(unitOfWorkScope, resourceId);

                var admins = unitOfWorkScope.Repositories.ResourceResources.GetByParentResourceId(resourceId);

                // The user must have a record, since the filter below reads its
                // DirectoryServiceIdentifier without a check; that read only happens if the list
                // has at least one child.
                var userResourceRec = unitOfWorkScope.Repositories.ResourceResources.GetById(userId);

                var resource = admins.Where(r => r.DirectoryServiceIdentifier == userResourceRec.DirectoryServiceIdentifier).FirstOrDefault();

                // No match leaves resource null and gives false; a child with the same DN as the
                // user, for example "CN=A,OU=X" on both, gives true.
                return new IsUserListMemberOutputDto() { IsMember = !resource.Eq(null) };
            }

        }

        public ExchangeRecipientListDto GetListAcceptedSenders(int listId)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = listId;

                DoImpersonation(unitOfWorkScope, resourceId);

                // The accepted, rejected and send-on-behalf getters build the same flat recipient DTO
                // for the list, of what the server holds of their kind.
                var list = BuildRecipientListFlatDto(unitOfWorkScope, resourceId, (e, g) => e.GetListAcceptedSenders(g));

                return list;
            }
        }

        /// <summary>
        /// Each string in RecipientList is passed through as a distinguished name, with no record
        /// lookup, and the list is named by its numeric id as text. The add and remove methods
        /// below for accepted, rejected and send-on-behalf senders follow this same shape and
        /// differ only in the server call.
        /// </summary>
        public StatusDto AddListAcceptedSenders(ExchangeRecipientListDto listDet)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = listDet.ListId;
                var server = unitOfWorkScope.Resolve<IExchangeServerBaseTransaction>();

                DoImpersonation(unitOfWorkScope, resourceId);

                server.AddAcceptedSendersDistributionList(resourceId.ToString(), listDet.RecipientList.Select(i => new BRARENEX.Workflow.Amazon.Models.ActiveDirectory.ActiveDirectoryObject() { DistinguishedName = i}).ToList());


                return new StatusDto();

            }
        }

        public StatusDto RemoveListAcceptedSenders(ExchangeRecipientListDto listDet)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = listDet.ListId;
                var server = unitOfWorkScope.Resolve<IExchangeServerBaseTransaction>();

                DoImpersonation(unitOfWorkScope, resourceId);

                server.RemoveAcceptedSendersDistributionList(resourceId.ToString(), listDet.RecipientList.Select(i => new BRARENEX.Workflow.Amazon.Models.ActiveDirectory.ActiveDirectoryObject() { DistinguishedName = i }).ToList());


                return new StatusDto();

            }
        }


        public ExchangeRecipientListDto GetListRejectedSenders(int listId)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = listId;

                DoImpersonation(unitOfWorkScope, resourceId);

                var list = BuildRecipientListFlatDto(unitOfWorkScope, resourceId, (e, g) => e.GetListRejectedSenders(g));

                return list;
            }
        }

        public StatusDto AddListRejectedSenders(ExchangeRecipientListDto listDet)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = listDet.ListId;
                var server = unitOfWorkScope.Resolve<IExchangeServerBaseTransaction>();

                DoImpersonation(unitOfWorkScope, resourceId);

                server.AddRejectedSendersDistributionList(resourceId.ToString(), listDet.RecipientList.Select(i => new BRARENEX.Workflow.Amazon.Models.ActiveDirectory.ActiveDirectoryObject() { DistinguishedName = i }).ToList());


                return new StatusDto();

            }
        }


        public StatusDto RemoveListRejectedSenders(ExchangeRecipientListDto listDet)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = listDet.ListId;
                var server = unitOfWorkScope.Resolve<IExchangeServerBaseTransaction>();

                DoImpersonation(unitOfWorkScope, resourceId);

                server.RemovedRejectedSendersDistributionList(resourceId.ToString(), listDet.RecipientList.Select(i => new BRARENEX.Workflow.Amazon.Models.ActiveDirectory.ActiveDirectoryObject() { DistinguishedName = i }).ToList());


                return new StatusDto();

            }
        }

        public ExchangeRecipientListDto GetListsSendOnBehalfUsers(int listId)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = listId;

                DoImpersonation(unitOfWorkScope, resourceId);

                var list = BuildRecipientListFlatDto(unitOfWorkScope, resourceId, (e, g) => e.GetListsSendOnBehalfUsers(g));

                return list;
            }
        }

        public StatusDto RemoveListSendOnBehalfUsers(ExchangeRecipientListDto listDet)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = listDet.ListId;
                var server = unitOfWorkScope.Resolve<IExchangeServerBaseTransaction>();

                DoImpersonation(unitOfWorkScope, resourceId);

                server.RemovedSendOnBehalfToDistributionList(resourceId.ToString(), listDet.RecipientList.Select(i => new BRARENEX.Workflow.Amazon.Models.ActiveDirectory.ActiveDirectoryObject() { DistinguishedName = i }).ToList());

                return new StatusDto();

            }
        }


        public StatusDto AddListSendOnBehalfUsers(ExchangeRecipientListDto listDet)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = listDet.ListId;
                var server = unitOfWorkScope.Resolve<IExchangeServerBaseTransaction>();

                DoImpersonation(unitOfWorkScope, resourceId);

                server.AddSendOnBehalfToDistributionList(resourceId.ToString(), listDet.RecipientList.Select(i => new BRARENEX.Workflow.Amazon.Models.ActiveDirectory.ActiveDirectoryObject() { DistinguishedName = i }).ToList());


                return new StatusDto();

            }
        }



        /// <summary>
        /// Grants send-as on the list by naming three records: the list by its ResourceAlias, and
        /// the recipient and the admin each by DirectoryServiceIdentifier. Each id must have a
        /// record, since none of the three is checked for null.
        /// </summary>
        public StatusDto AddListSendAsPermission(ExchangeRecipientListDto listDet)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = listDet.ListId;
                var server = unitOfWorkScope.Resolve<IExchangeServerBaseTransaction>();

                DoImpersonation(unitOfWorkScope, resourceId);

                var resourceListItem = unitOfWorkScope.Repositories.ResourceResources.GetById(listDet.ListId);
                var resourceDlItem = unitOfWorkScope.Repositories.ResourceResources.GetById(listDet.RecipientResourceId);
                var resourceUserItem = unitOfWorkScope.Repositories.ResourceResources.GetById(listDet.AdminResourceId);

                server.AddSendAsPermissionDistributionList(resourceListItem.ResourceAlias, resourceDlItem.DirectoryServiceIdentifier, resourceUserItem.DirectoryServiceIdentifier);

                unitOfWorkScope.RollbackChanges();


                return new StatusDto();

            }
        }

        /// <summary>
        /// Mirrors AddListSendAsPermission: it reads the same three records and calls the server's
        /// removal instead.
        /// </summary>
        public StatusDto RemoveListSendAsPermission(ExchangeRecipientListDto listDet)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = listDet.ListId;
                var server = unitOfWorkScope.Resolve<IExchangeServerBaseTransaction>();

                DoImpersonation(unitOfWorkScope, resourceId);

                var resourceListItem = unitOfWorkScope.Repositories.ResourceResources.GetById(listDet.ListId);
                var resourceDlItem = unitOfWorkScope.Repositories.ResourceResources.GetById(listDet.RecipientResourceId);
                var resourceUserItem = unitOfWorkScope.Repositories.ResourceResources.GetById(listDet.AdminResourceId);

                server.RemoveSendAsPermissionDistributionList(resourceListItem.ResourceAlias, resourceDlItem.DirectoryServiceIdentifier, resourceUserItem.DirectoryServiceIdentifier);

                unitOfWorkScope.RollbackChanges();


                return new StatusDto();

            }

        }

        public ExchangeRecipientListDto GetListSendAsPermission(int listId)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = listId;

                DoImpersonation(unitOfWorkScope, resourceId);

                // Uses the BuildRecipientListFlatDto overload without a selector, unlike the
                // accepted, rejected and send-on-behalf getters.
                var list = BuildRecipientListFlatDto(unitOfWorkScope, resourceId);

                return list;
            }
        }

        public RecipientEmailAddressesDto GetListEmailAddresses(int listId)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = listId;

                DoImpersonation(unitOfWorkScope, resourceId);

                // Calls the overload that takes the scope and the id, not this public method, so
                // there is no recursion.
                var list = GetListEmailAddresses(unitOfWorkScope, resourceId);

                return list;

            }

        }

        /// <summary>
        /// The list is identified by RecipientId, sent to the server as text, and EmailAddress is
        /// passed as given; the delete and set-primary methods below follow the same shape.
        /// </summary>
        public StatusDto AddListEmailAddress(AddRecipientEmailAddressDto listDet)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = listDet.RecipientId;
                var server = unitOfWorkScope.Resolve<IExchangeServerBaseTransaction>();

                DoImpersonation(unitOfWorkScope, resourceId);

                server.AddEmailAddressesDistributionList(resourceId.ToString(), listDet.EmailAddress);

                return new StatusDto();
            }
        }

        public StatusDto DeleteListEmailAddress(DeleteRecipientEmailAddressDto listDet)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = listDet.RecipientId;
                var server = unitOfWorkScope.Resolve<IExchangeServerBaseTransaction>();

                DoImpersonation(unitOfWorkScope, resourceId);

                server.RemoveEmailAddressesDistributionList(resourceId.ToString(), listDet.EmailAddress);

                return new StatusDto();
            }
        }

        public StatusDto SetListPrimaryEmailAddress(SetRecipientPrimaryEmailAddressDto listDet)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = listDet.RecipientId;
                var server = unitOfWorkScope.Resolve<IExchangeServerBaseTransaction>();

                DoImpersonation(unitOfWorkScope, resourceId);

                server.SetPrimaryEmailAddressDistributionList(resourceId.ToString(), listDet.EmailAddress);

                return new StatusDto();
            }
        }

        public ExchangeDistributionListAdvancePropertiesDto GetListSettings(int listId)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = listId;

                DoImpersonation(unitOfWorkScope, resourceId);

                // GetListAdvanceSettings takes only the id and runs after impersonation on that
                // same id.
                var data = GetListAdvanceSettings(resourceId);

                return data;

            }
        }

        /// <summary>
        /// Pushes the settings to the server in a fixed order: first the whole group through
        /// UpdateDistributionGroup, then one call for each optional setting the request carries.
        /// Each call is separate, so a failure part way through keeps the earlier changes. The
        /// request object is returned as it came in, not re-read from the server.
        /// </summary>
        public ExchangeDistributionListAdvancePropertiesDto UpdateListSettings(ExchangeDistributionListAdvancePropertiesDto listSettings)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var resourceId = listSettings.ExchangeDistributionListId;
                var server = unitOfWorkScope.Resolve<IExchangeServerBaseTransaction>();

                DoImpersonation(unitOfWorkScope, resourceId);
                // Name, alias, OU, SAM account name, secondary address and password come from the
                // list's record, not from the request; the record must exist, since it is read
                // without a null check.
                var resource = unitOfWorkScope.Repositories.ResourceResources.GetById(listSettings.ExchangeDistributionListId);

                // A missing MaximumSendSize or MaximumReceiveSize becomes null, otherwise its
                // SizeKB is passed. The record's name and alias are each passed twice, in
                // different positions.
                server.UpdateDistributionGroup(resourceId.ToString(), resource.ResourceName, resource.ResourceAlias, resource.OrganizationalUnitPath, resource.ResourceName, resource.SamAccountName, resource.ResourceAlias, resource.SecondaryMailAddress, listSettings.IsHideFromList, resource.ResourcePassword, listSettings.MaximumSendSize.Eq(null) ? (int?)null : (int?)listSettings.MaximumSendSize.SizeKB, listSettings.MaximumReceiveSize.Eq(null) ? (int?)null : (int?)listSettings.MaximumReceiveSize.SizeKB, true);


                // Each nullable flag is sent only when present: null leaves that setting as it is,
                // while false is sent and applied. The Guid and database settings below follow the
                // same rule.
                if (!listSettings.DoNotSendToOriginator.Eq(null))
                {
                    server.UpdateSendToOriginator(resourceId.ToString(), (bool)listSettings.DoNotSendToOriginator);
                }

                if (!listSettings.MessageCopyForSendOnBehalfEnabled.Eq(null))
                {
                    server.UpdateMessageCopyForSendOnBehalfEnabled(resourceId.ToString(), (bool)listSettings.MessageCopyForSendOnBehalfEnabled);
                }

                if (!listSettings.MessageCopyForSendAsEnabled.Eq(null))
                {
                    server.UpdateMessageCopyForSendAsEnabled(resourceId.ToString(), (bool)listSettings.MessageCopyForSendAsEnabled);
                }

                if (!listSettings.MessageCopyForSentToMemberEnabled.Eq(null))
                {
                    server.UpdateMessageCopyForSentToMemberEnabled(resourceId.ToString(), (bool)listSettings.MessageCopyForSentToMemberEnabled);
                }

                if (!listSettings.MemberDepartRestriction.Eq(null))
                {
                    server.UpdateMemberDepartRestriction(resourceId.ToString(), (bool)listSettings.MemberDepartRestriction);
                }

                if (!listSettings.IsAllSenderAuthenticated.Eq(null))
                {
                    server.UpdateRequireAllSendersAreAuthenticated(resourceId.ToString(), (bool)listSettings.IsAllSenderAuthenticated);
                }

                if (!listSettings.ReportToOriginatorEnabled.Eq(null))
                {
                    server.UpdateReportToOriginatorEnabled(resourceId.ToString(), (bool)listSettings.ReportToOriginatorEnabled);
                }

                if (!listSettings.ReportToManagerEnabled.Eq(null))
                {
                    server.UpdateReportToManagerEnabled(resourceId.ToString(), (bool)listSettings.ReportToManagerEnabled);
                }

                if (!listSettings.SendOofMessageToOriginatorEnabled.Eq(null))
                {
                    server.UpdateSendOofMessageToOriginatorEnabled(resourceId.ToString(), (bool)listSettings.SendOofMessageToOriginatorEnabled);
                }

                if (!listSettings.MessageApprovalEnabled.Eq(null))
                {
                    server.UpdateMessageApprovalEnabled(resourceId.ToString(), (bool)listSettings.MessageApprovalEnabled);
                }

                if (!listSettings.BypassNestedModerationEnabled.Eq(null))
                {
                    server.UpdateBypassNestedModerationEnabled(resourceId.ToString(), (bool)listSettings.BypassNestedModerationEnabled);
                }

                if (!listSettings.DisabledArchiveGuid.Eq(null))
                {
                    server.UpdateDisabledArchiveGuid(resourceId.ToString(), (Guid)listSettings.DisabledArchiveGuid);
                }

                if (!listSettings.DisabledArchiveDatabase.Eq(null))
                {
                    server.UpdateDisabledArchiveDatabase(resourceId.ToString(), (string)listSettings.DisabledArchiveDatabase);
                }

                if (!listSettings.ArchiveDatabase.Eq(null))
                {
                    server.UpdateArchiveDatabase(resourceId.ToString(), (string)listSettings.ArchiveDatabase);
                }

                if (!listSettings.ArchiveGuid.Eq(null))
                {
                    server.SetArchiveGuid(resourceId.ToString(), (Guid)listSettings.ArchiveGuid);
                }

                // ArchiveName must be present and non-empty; an empty one is skipped just like
                // null.
                if (!listSettings.ArchiveName.Eq(null) && listSettings.ArchiveName.Count() != 0)
                {
                    server.SetArchiveName(resourceId.ToString(), listSettings.ArchiveName);
                }

                // MaxReceiveSize and MaxSendSize are separate from the Maximum sizes passed above.
                // A SizeKB above zero sets the limit, a null SizeKB removes it, and zero or less
                // does nothing: {SizeKB=2048} sets 2048, {SizeKB=null} removes the limit,
                // {SizeKB=0} leaves the server as is.
                if (!listSettings.MaxReceiveSize.Eq(null) && listSettings.MaxReceiveSize.SizeKB > 0)
                {
                    server.SetMaxReceiveSize(resourceId.ToString(), (Int32)listSettings.MaxReceiveSize.SizeKB);
                }
                if (!listSettings.MaxSendSize.Eq(null) && listSettings.MaxSendSize.SizeKB > 0)
                {
                    server.SetMaxSendSize(resourceId.ToString(), (Int32)listSettings.MaxSendSize.SizeKB);
                }

                // A single size can't both set and remove, since a null SizeKB fails the earlier
                // greater-than-zero test.
                if (!listSettings.MaxReceiveSize.Eq(null) && listSettings.MaxReceiveSize.SizeKB.Eq(null))
                {
                    server.RemoveMaxReceiveSize(resourceId.ToString());
                }
                if (!listSettings.MaxSendSize.Eq(null) && listSettings.MaxSendSize.SizeKB.Eq(null))
                {
                    server.RemoveMaxSendSize(resourceId.ToString());
                }

                // An empty string is skipped just like null, so neither the out-of-office subject
                // nor the message can be set to empty through this method.
                if (!listSettings.OutOfOfficeSubject.Eq(null) && listSettings.OutOfOfficeSubject.Length > 0)
                {
                    server.UpdateOutOfOfficeSubject(resourceId.ToString(), listSettings.OutOfOfficeSubject);
                }

                if (!listSettings.OutOfOfficeMessage.Eq(null) && listSettings.OutOfOfficeMessage.Length > 0)
                {
                    server.UpdateOutOfOfficeMessage(resourceId.ToString(), listSettings.OutOfOfficeMessage);
                }


                return listSettings;
            }
        }

        /// <summary>
        /// Escapes the characters that carry meaning in an LDAP filter value, each as a backslash
        /// and two hex digits, so the text matches literally: "a*b" becomes "a\2ab" and "x\y"
        /// becomes "x\5cy". Each input character is handled once, so a backslash added by an escape
        /// is never escaped again.
        /// </summary>
        private static string EscapeLdapFilterValue(string value)
        {
            // Null comes back as null, and inside an interpolated string that reads as empty.
            if (value == null)
                return null;

            var sb = new StringBuilder(value.Length);
            foreach (var c in value)
            {
                switch (c)
                {
                    case '\\': sb.Append(@"\5c"); break;
                    case '*': sb.Append(@"\2a"); break;
                    case '(': sb.Append(@"\28"); break;
                    case ')': sb.Append(@"\29"); break;
                    case '\0': sb.Append(@"\00"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }

	    /// <summary>
	    /// Despite its name, returns the DirectoryServiceIdentifier of the record whose id is
	    /// r4.ResourceResourceResPart2Id; a missing record throws, since the lookup's result is not
	    /// checked.
	    /// </summary>
	    private static string GetResourceEmail(IUnitOfWorkScope unitOfWorkScope, ResourceResource r4) =>
	        unitOfWorkScope.Repositories.ResourceResources.GetById(r4.ResourceResourceResPart2Id).DirectoryServiceIdentifier;
    }
}
