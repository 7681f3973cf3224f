using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Exchange;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Models.Exchange;
using BRARENEX.Workflow.Apis.Models.ExchangeServer;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Trigges;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using DirectoryObject = BRARENEX.Workflow.Amazon.Models.ActiveDirectory.ActiveDirectoryObject;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// What the distribution-list calls work in: a unit of work whose records are the directory objects
    /// of the organizations (activedirectoryobject: a list is a group with an address, its members are
    /// linked to it in resourceresource), the Exchange server of the organization worked for, and the
    /// state of the record impersonated (its organization, OU, identity, names and address).
    /// </summary>
    public partial class ExchangeDistributionListTransaction
    {
        #region Impersonated state

        private const int UserObjectType = 1;
        private const int GroupObjectType = 3;

        /// <summary>
        /// The organization the calls work for: the impersonated record's, or the request's.
        /// </summary>
        protected int OrganizationId { get; set; }

        protected string OrganizationalUnit { get; set; }

        /// <summary>
        /// The impersonated record as the server knows it: its record's id.
        /// </summary>
        protected string Identity { get; set; }

        protected string SamAccountName { get; set; }

        protected string DisplayName { get; set; }

        protected string PrimarySmtpAddress { get; set; }

        /// <summary>
        /// The API user a request is made by, where the request names one to impersonate.
        /// </summary>
        protected int ApiUserId { get; set; }

        /// <summary>
        /// Takes the state of the record of that id: its organization, OU, identity, names and address.
        /// The request's API user, or an id that is no record, keeps the organization of the request, with
        /// its OU.
        /// </summary>
        private void DoImpersonation(IUnitOfWorkScope unitOfWorkScope, int resourceId)
        {
            var record = ApiUserId != 0 && resourceId == ApiUserId ? null : unitOfWorkScope.Repositories.ResourceResources.GetById(resourceId);
            if (record != null)
            {
                OrganizationId = record.OrganizationId;
                OrganizationalUnit = record.OrganizationalUnitPath;
                Identity = record.ResourceAlias;
                SamAccountName = record.SamAccountName;
                DisplayName = record.ResourceName;
                PrimarySmtpAddress = record.PrimaryMailAddress;
                return;
            }
            Identity = null;
            SamAccountName = null;
            DisplayName = null;
            PrimarySmtpAddress = null;
            OrganizationalUnit = GetOrganizationDetail(OrganizationId)?.OUPath;
        }

        #endregion

        #region Unit of work

        private IUnitOfWorkScope GetUnitOfWorkScope()
        {
            return new DistributionListScope(this);
        }

        /// <summary>
        /// A unit of work of the distribution-list calls.
        /// </summary>
        private interface IUnitOfWorkScope : IDisposable
        {
            ResourceRepositories Repositories { get; }

            /// <summary>
            /// The list made in this unit of work, once made.
            /// </summary>
            ActiveDirectoryObject MadeList { get; set; }

            T Resolve<T>() where T : class;

            void RollbackChanges();

            /// <summary>
            /// Set when the Exchange server refused a call: the unit of work then keeps none of the links
            /// it has not committed.
            /// </summary>
            bool Failed { get; set; }

            UnitOfWorkScope Scope { get; }
        }

        private sealed class DistributionListScope : IUnitOfWorkScope
        {
            private readonly ExchangeDistributionListTransaction _owner;

            public DistributionListScope(ExchangeDistributionListTransaction owner)
            {
                _owner = owner;
                Scope = new UnitOfWorkScope();
                Repositories = new ResourceRepositories(Scope);
            }

            public UnitOfWorkScope Scope { get; }

            public ResourceRepositories Repositories { get; }

            public ActiveDirectoryObject MadeList { get; set; }

            public bool Failed { get; set; }

            public T Resolve<T>() where T : class
            {
                if (typeof(T) == typeof(IExchangeServerBaseTransaction))
                {
                    return (T)(object)new ExchangeServer(_owner, this);
                }
                return _owner.ResolveType<T>();
            }

            public void RollbackChanges()
            {
                Scope.RollbackChanges();
            }

            /// <summary>
            /// Commits the links made, unless the server refused a call; ends the unit of work.
            /// </summary>
            public void Dispose()
            {
                if (!Failed)
                {
                    Scope.Commit();
                }
                Scope.Dispose();
            }
        }

        private sealed class ResourceRepositories
        {
            public ResourceRepositories(UnitOfWorkScope scope)
            {
                ResourceResources = new ResourceRecords(scope);
            }

            public ResourceRecords ResourceResources { get; }
        }

        /// <summary>
        /// A directory object as the list calls read it.
        /// </summary>
        private sealed class ResourceRecord
        {
            public ResourceRecord(ActiveDirectoryObject entity)
            {
                Entity = entity;
            }

            public ActiveDirectoryObject Entity { get; }

            public int OrganizationId => Entity.OrganizationId;

            /// <summary>
            /// The name the server knows it by: its record's id.
            /// </summary>
            public string ResourceAlias => Entity.ActiveDirectoryObjectId.ToString();

            public string DirectoryServiceIdentifier => Entity.DistinguishedName;

            public string PrimaryMailAddress => Entity.Email;

            public string SecondaryMailAddress => Entity.Email;

            public string OrganizationalUnitPath => Entity.OU;

            public string ResourceName => Entity.DisplayName;

            public string SamAccountName => Entity.SystemName;

            /// <summary>
            /// The directory keeps no password of a record; none is handed on.
            /// </summary>
            public string ResourcePassword => null;
        }

        /// <summary>
        /// The records (directory objects not deleted) and the links of a list to its members; each change
        /// is committed when made, but for a new link, which the unit of work commits when it ends well.
        /// </summary>
        private sealed class ResourceRecords
        {
            private readonly UnitOfWorkScope _scope;

            public ResourceRecords(UnitOfWorkScope scope)
            {
                _scope = scope;
            }

            public ResourceRecord GetById(int id)
            {
                var entity = _scope.Repository<ActiveDirectoryObject>().GetById(id);
                return entity == null || entity.IsDeleted ? null : new ResourceRecord(entity);
            }

            public ResourceRecord GetByDistinguishedName(int organizationId, string distinguishedName)
            {
                var entity = _scope.Repository<ActiveDirectoryObject>().FirstOrDefault(o => o.OrganizationId == organizationId && !o.IsDeleted
                    && string.Equals(o.DistinguishedName, distinguishedName, StringComparison.OrdinalIgnoreCase));
                return entity == null ? null : new ResourceRecord(entity);
            }

            /// <summary>
            /// The members of the list of that id.
            /// </summary>
            public List<ResourceRecord> GetByParentResourceId(int parentId)
            {
                var memberIds = _scope.Repository<ResourceResource>().Where(l => l.ResourceResourceResPart1Id == parentId)
                    .Select(l => l.ResourceResourceResPart2Id).ToList();
                return memberIds.Select(GetById).Where(r => r != null).ToList();
            }

            public List<ResourceRecord> GetAllByParent(int parentId)
            {
                return GetByParentResourceId(parentId);
            }

            /// <summary>
            /// The lists the record of that id is a member of.
            /// </summary>
            public List<ResourceRecord> GetParents(int childId)
            {
                var listIds = _scope.Repository<ResourceResource>().Where(l => l.ResourceResourceResPart2Id == childId)
                    .Select(l => l.ResourceResourceResPart1Id).ToList();
                return listIds.Select(GetById).Where(r => r != null).ToList();
            }

            /// <summary>
            /// Links the member to the list, once.
            /// </summary>
            public void Link(int parentId, int childId)
            {
                var links = _scope.Repository<ResourceResource>();
                if (links.FirstOrDefault(l => l.ResourceResourceResPart1Id == parentId && l.ResourceResourceResPart2Id == childId) == null)
                {
                    links.Add(new ResourceResource { ResourceResourceResPart1Id = parentId, ResourceResourceResPart2Id = childId });
                }
            }

            public void Unlink(int parentId, int childId)
            {
                var links = _scope.Repository<ResourceResource>();
                foreach (var link in links.Where(l => l.ResourceResourceResPart1Id == parentId && l.ResourceResourceResPart2Id == childId).ToList())
                {
                    links.Delete(link);
                }
                _scope.Commit();
            }

            public void Add(ActiveDirectoryObject entity)
            {
                _scope.Repository<ActiveDirectoryObject>().Add(entity);
                _scope.Commit();
            }

            public void Update(ActiveDirectoryObject entity)
            {
                _scope.Repository<ActiveDirectoryObject>().Update(entity);
                _scope.Commit();
            }

            /// <summary>
            /// Marks the record deleted and ends its links as a list.
            /// </summary>
            public void DeleteById(int id)
            {
                var entity = _scope.Repository<ActiveDirectoryObject>().GetById(id);
                if (entity != null)
                {
                    entity.IsDeleted = true;
                    entity.DateModified = DateTime.Now;
                    _scope.Repository<ActiveDirectoryObject>().Update(entity);
                    var links = _scope.Repository<ResourceResource>();
                    foreach (var link in links.Where(l => l.ResourceResourceResPart1Id == id).ToList())
                    {
                        links.Delete(link);
                    }
                }
                _scope.Commit();
            }

            /// <summary>
            /// The lists (mail-enabled groups) of the organization.
            /// </summary>
            public List<ActiveDirectoryObject> ListsOf(int organizationId)
            {
                return _scope.Repository<ActiveDirectoryObject>().Where(o => o.OrganizationId == organizationId && o.ActiveDirectoryObjectType == GroupObjectType
                    && !o.IsDeleted && !string.IsNullOrEmpty(o.Email)).ToList();
            }

            public List<ActiveDirectoryObject> UsersOf(int organizationId)
            {
                return _scope.Repository<ActiveDirectoryObject>().Where(o => o.OrganizationId == organizationId && o.ActiveDirectoryObjectType == UserObjectType && !o.IsDeleted).ToList();
            }
        }

        #endregion

        #region Lists and their records

        /// <summary>
        /// The list made in this unit of work is the calling user's: its record is added by that user.
        /// </summary>
        private void AddAdministrator(IUnitOfWorkScope unitOfWorkScope, int resourceId, int apiUserId)
        {
            var list = unitOfWorkScope.MadeList;
            if (list != null)
            {
                list.AddedBy = apiUserId;
                unitOfWorkScope.Repositories.ResourceResources.Update(list);
            }
        }

        private static ActiveDirectoryExchangeDistributionListDto ToListDto(ActiveDirectoryObject list)
        {
            return new ActiveDirectoryExchangeDistributionListDto
            {
                ExchangeDistributionListId = list.ActiveDirectoryObjectId,
                OrganizationId = list.OrganizationId,
                OwnerId = list.OwnerId,
                ListName = list.DisplayName,
                Alias = list.SystemName,
                PrimaryEmailAddress = list.Email,
                DistinguishedName = list.DistinguishedName,
                OrganizationalUnit = list.OU
            };
        }

        /// <summary>
        /// The lists of the organization worked for.
        /// </summary>
        private IEnumerable<ActiveDirectoryExchangeDistributionListDto> GetAllActiveDirectoryExchangeDistributionLists()
        {
            using (var scope = new UnitOfWorkScope())
            {
                return new ResourceRecords(scope).ListsOf(OrganizationId).Select(ToListDto).ToList();
            }
        }

        /// <summary>
        /// The lists of the organization worked for whose attribute starts with the value of a filter
        /// "attribute=value*" (the value escaped as in a directory filter); no attribute matches any name
        /// or the address.
        /// </summary>
        private Task<IEnumerable<ActiveDirectoryExchangeDistributionListDto>> SearchActiveDirectoryExchangeDistributionLists(string query)
        {
            var attribute = AttributeOf(query);
            var value = ValueOf(query);
            return Task.FromResult<IEnumerable<ActiveDirectoryExchangeDistributionListDto>>(GetAllActiveDirectoryExchangeDistributionLists()
                .Where(l => AttributeValues(attribute, l.ListName, l.Alias, l.PrimaryEmailAddress).Any(v => v != null && v.StartsWith(value, StringComparison.OrdinalIgnoreCase)))
                .ToList());
        }

        /// <summary>
        /// The users of the organization worked for whose attribute starts with the filter's value.
        /// </summary>
        private Task<IEnumerable<ActiveDirectoryObject>> SearchActiveDirectoryUser(string query)
        {
            var attribute = AttributeOf(query);
            var value = ValueOf(query);
            using (var scope = new UnitOfWorkScope())
            {
                return Task.FromResult<IEnumerable<ActiveDirectoryObject>>(new ResourceRecords(scope).UsersOf(OrganizationId)
                    .Where(u => AttributeValues(attribute, u.DisplayName, u.SystemName, u.Email).Any(v => v != null && v.StartsWith(value, StringComparison.OrdinalIgnoreCase)))
                    .ToList());
            }
        }

        private static string AttributeOf(string query)
        {
            var equals = query.IndexOf('=');
            return equals < 0 ? string.Empty : query.Substring(0, equals);
        }

        /// <summary>
        /// The value of the filter, its trailing '*' taken off and its escapes read back.
        /// </summary>
        private static string ValueOf(string query)
        {
            var value = query.Substring(query.IndexOf('=') + 1).TrimEnd('*');
            return value.Replace(@"\28", "(").Replace(@"\29", ")").Replace(@"\2a", "*").Replace(@"\00", "\0").Replace(@"\5c", @"\");
        }

        /// <summary>
        /// The values of a record the attribute names: its name, alias or address; an attribute that is
        /// none of them, all three.
        /// </summary>
        private static IEnumerable<string> AttributeValues(string attribute, string name, string alias, string address)
        {
            switch (attribute.ToLowerInvariant())
            {
                case "name":
                case "cn":
                case "displayname":
                    return new[] { name };
                case "alias":
                case "mailnickname":
                case "samaccountname":
                    return new[] { alias };
                case "mail":
                case "email":
                case "emailaddress":
                case "proxyaddresses":
                    return new[] { address };
                default:
                    return new[] { name, alias, address };
            }
        }

        /// <summary>
        /// The items in the order the paging's SortBy names (a key of the order given), descending when its
        /// SortOrder says "desc"; unsorted when it names none.
        /// </summary>
        private static IEnumerable<T> Sort<T>(IEnumerable<T> items, MetaDto meta, Dictionary<string, Func<T, object>> orderByFuncs)
        {
            Func<T, object> key;
            if (meta == null || string.IsNullOrEmpty(meta.SortBy) || !orderByFuncs.TryGetValue(meta.SortBy.ToLowerInvariant(), out key))
            {
                return items;
            }
            return string.Equals(meta.SortOrder, "desc", StringComparison.OrdinalIgnoreCase) ? items.OrderByDescending(key) : items.OrderBy(key);
        }

        /// <summary>
        /// The list impersonated.
        /// </summary>
        private Task<ActiveDirectoryExchangeDistributionListDto> GetActiveDirectoryExchangeDistributionList()
        {
            int listId;
            using (var scope = new UnitOfWorkScope())
            {
                var record = int.TryParse(Identity, out listId) ? new ResourceRecords(scope).GetById(listId) : null;
                return Task.FromResult(record == null ? null : ToListDto(record.Entity));
            }
        }

        /// <summary>
        /// The lists of the organization worked for that the administrator's record is linked to.
        /// </summary>
        private IEnumerable<ActiveDirectoryExchangeDistributionListDto> GetExchangeDLsByAdmin(int administratorId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return new ResourceRecords(scope).GetParents(administratorId).Select(r => r.Entity)
                    .Where(l => l.ActiveDirectoryObjectType == GroupObjectType).Select(ToListDto).ToList();
            }
        }

        private void InsertOrUpdateDbEntities(IUnitOfWorkScope unitOfWorkScope, int listId, int memberId)
        {
            unitOfWorkScope.Repositories.ResourceResources.Link(listId, memberId);
        }

        private void InsertOrUpdateDbEntities(IUnitOfWorkScope unitOfWorkScope, int listId, IEnumerable<ExchangeRecipientDto> members)
        {
            foreach (var member in members ?? Enumerable.Empty<ExchangeRecipientDto>())
            {
                InsertOrUpdateDbEntities(unitOfWorkScope, listId, member.DistributionListMemberId);
            }
        }

        private static ExchangeRecipientDto ToRecipient(ResourceRecord record)
        {
            return new ExchangeRecipientDto
            {
                DistributionListMemberId = record.Entity.ActiveDirectoryObjectId,
                EmailAddress = record.PrimaryMailAddress,
                DisplayName = record.ResourceName
            };
        }

        /// <summary>
        /// The list's members, as recorded.
        /// </summary>
        private IList<ExchangeRecipientDto> GetFlatMembers(IUnitOfWorkScope unitOfWorkScope, int listId)
        {
            return unitOfWorkScope.Repositories.ResourceResources.GetByParentResourceId(listId).Select(ToRecipient).ToList();
        }

        /// <summary>
        /// The list's administrators, as its Exchange server names them.
        /// </summary>
        private IList<ExchangeRecipientDto> GetFlatExchangeAdmins(IUnitOfWorkScope unitOfWorkScope, int listId)
        {
            var server = new ExchangeServer(this, unitOfWorkScope);
            var admins = server.Endpoint(out var group, listId.ToString()).GetListAdministrators(group);
            return (admins?.Members ?? new List<string>()).Select(a => new ExchangeRecipientDto { EmailAddress = a, DisplayName = a }).ToList();
        }

        /// <summary>
        /// The list's recipients of the kind its Exchange server is read for (accepted or rejected senders,
        /// send-on-behalf users; by address), else its members (by distinguished name and address).
        /// </summary>
        private ExchangeRecipientListDto BuildRecipientListFlatDto(IUnitOfWorkScope unitOfWorkScope, int listId,
            Func<IExchangeServerEndpoint, ExchangeGroupSettingPDto, ExchangeRecipientListPDto> read = null)
        {
            if (read != null)
            {
                var endpoint = new ExchangeServer(this, unitOfWorkScope).Endpoint(out var group, listId.ToString());
                var held = read(endpoint, group);
                var addresses = held?.Recipients?.Keys.ToList() ?? new List<string>();
                return new ExchangeRecipientListDto
                {
                    IsSuccess = held != null,
                    ListId = listId,
                    RecipientList = addresses,
                    ExchangeRecipients = addresses.Select(a => new ExchangeRecipientDto { EmailAddress = a, DisplayName = a }).ToList()
                };
            }

            var members = unitOfWorkScope.Repositories.ResourceResources.GetByParentResourceId(listId);
            return new ExchangeRecipientListDto
            {
                IsSuccess = true,
                ListId = listId,
                RecipientList = members.Select(m => m.DirectoryServiceIdentifier).ToList(),
                ExchangeRecipients = members.Select(ToRecipient).ToList()
            };
        }

        /// <summary>
        /// The list's addresses, as its Exchange server keeps them.
        /// </summary>
        private RecipientEmailAddressesDto GetListEmailAddresses(IUnitOfWorkScope unitOfWorkScope, int listId)
        {
            var server = new ExchangeServer(this, unitOfWorkScope);
            var addresses = server.Endpoint(out var group, listId.ToString()).GetListEmailAddresses(group);
            return new RecipientEmailAddressesDto
            {
                IsSuccess = addresses != null,
                RecipientId = listId,
                EmailAddresses = (addresses?.EmailAddresses ?? new List<string>())
                    .Select(a => new RecipientEmailAddressDto { EmailAddress = a, IsPrimary = string.Equals(a, addresses.PrimaryEmailAddress, StringComparison.OrdinalIgnoreCase) }).ToList()
            };
        }

        /// <summary>
        /// The list's settings, as its Exchange server keeps them.
        /// </summary>
        private ExchangeDistributionListAdvancePropertiesDto GetListAdvanceSettings(int listId)
        {
            using (var unitOfWorkScope = GetUnitOfWorkScope())
            {
                var record = unitOfWorkScope.Repositories.ResourceResources.GetById(listId);
                var settings = new ExchangeServer(this, unitOfWorkScope).Endpoint(out var group, listId.ToString()).GetListSettings(group);
                return new ExchangeDistributionListAdvancePropertiesDto
                {
                    IsSuccess = settings != null,
                    ExchangeDistributionListId = listId,
                    OrganizationId = record?.OrganizationId ?? 0,
                    DisplayName = record?.ResourceName,
                    IsHideFromList = settings?.HideFromAddressBook ?? false,
                    IsAllSenderAuthenticated = settings?.RequireSenderAuthentication ?? false,
                    InComingMessageSizeLimit = settings?.MaxIncomingMsgSize ?? 0,
                    MaxReceiveSize = new SizeDto { SizeKB = settings == null || settings.MaxIncomingMsgSize == 0 ? (int?)null : settings.MaxIncomingMsgSize },
                    MaxSendSize = new SizeDto { SizeKB = settings == null || settings.MaxOutgoingMsgSize == 0 ? (int?)null : settings.MaxOutgoingMsgSize }
                };
            }
        }

        /// <summary>
        /// Fires the triggers of the events made: each at the server role it was made for.
        /// </summary>
        private void ExecuteTriggers(IEnumerable<TriggerExchangeDistributionListDto> triggers, int resourceId)
        {
            foreach (var trigger in triggers)
            {
                trigger.ResourceId = resourceId;
                Triggers.FireTigger(trigger.EndpointId, trigger, trigger.EventFilter.ToString());
            }
        }

        #endregion

        #region Exchange server

        /// <summary>
        /// The Exchange server of the organization the transaction works for, reached through the 015
        /// endpoint of its role: a list is found there by its address.
        /// </summary>
        private sealed class ExchangeServer : IExchangeServerBaseTransaction
        {
            private readonly ExchangeDistributionListTransaction _owner;
            private readonly IUnitOfWorkScope _scope;

            public ExchangeServer(ExchangeDistributionListTransaction owner, IUnitOfWorkScope scope)
            {
                _owner = owner;
                _scope = scope;
            }

            private ResourceRecords Records => _scope.Repositories.ResourceResources;

            /// <summary>
            /// The endpoint of the organization's Exchange server, and the settings that name the list of
            /// that identity (a record's id, or an address) there.
            /// </summary>
            public IExchangeServerEndpoint Endpoint(out ExchangeGroupSettingPDto group, string identity)
            {
                int listId;
                var record = int.TryParse(identity, out listId) ? Records.GetById(listId) : null;
                var organization = _owner.GetOrganizationDetail(record?.OrganizationId ?? _owner.OrganizationId);
                if (organization == null)
                {
                    throw new InvalidOperationException(Resources.Messages.OrganizationNotFound);
                }
                group = new ExchangeGroupSettingPDto
                {
                    OrganizationName = organization.SystemName,
                    OrganizationalUnit = record?.OrganizationalUnitPath ?? organization.OUPath,
                    Name = record?.ResourceName,
                    Alias = record?.SamAccountName,
                    DisplayName = record?.ResourceName,
                    PrimarySmtpAddress = record != null ? record.PrimaryMailAddress : identity
                };
                return _owner.ExchangeOf(organization, group);
            }

            /// <summary>
            /// The address of a recipient named by its distinguished name (its record's), or the name itself.
            /// </summary>
            private string AddressOf(string distinguishedName)
            {
                return Records.GetByDistinguishedName(_owner.OrganizationId, distinguishedName)?.PrimaryMailAddress ?? distinguishedName;
            }

            private List<string> AddressesOf(IEnumerable<DirectoryObject> objects)
            {
                return objects.Select(o => AddressOf(o.DistinguishedName)).Where(a => !string.IsNullOrEmpty(a)).ToList();
            }

            private ExchangeRecipientListPDto RecipientsOf(IEnumerable<string> addresses)
            {
                var recipients = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (var address in addresses)
                {
                    recipients[address] = address;
                }
                return new ExchangeRecipientListPDto { Recipients = recipients };
            }

            private void Check(StatusPDto answer)
            {
                if (answer == null || !answer.IsSucceed)
                {
                    _scope.Failed = true;
                    throw new InvalidOperationException(answer?.StatusMessage ?? Resources.Messages.Failure);
                }
            }

            private void Call(string identity, Func<IExchangeServerEndpoint, ExchangeGroupSettingPDto, StatusPDto> call)
            {
                ExchangeGroupSettingPDto group;
                var endpoint = Endpoint(out group, identity);
                Check(call(endpoint, group));
            }

            /// <summary>
            /// Changes the settings the server keeps of the list.
            /// </summary>
            private void ChangeSettings(string identity, Action<ExchAdvancePropertiesPDto> change)
            {
                ExchangeGroupSettingPDto group;
                var endpoint = Endpoint(out group, identity);
                var settings = endpoint.GetListSettings(group) ?? new ExchAdvancePropertiesPDto();
                change(settings);
                Check(endpoint.UpdateListSettings(group, settings));
            }

            /// <summary>
            /// A setting the Exchange agent keeps no value of for a list is refused (a switch only when it
            /// is asked on: off is how the agent has it).
            /// </summary>
            private static void NotKept(string setting, bool value = true)
            {
                if (value)
                {
                    throw new NotSupportedException("The Exchange agent keeps no " + setting + " of a distribution list");
                }
            }

            /// <summary>
            /// Makes the list on the server (its address the one given, else its alias at the organization's
            /// default domain), managed by the impersonated record, and records it as a group of the
            /// organization.
            /// </summary>
            public ActiveDirectoryExchangeDistributionListDto NewDistributionList(string name, string alias, string organizationalUnit, string managerIdentity, string managerSamAccountName, string managerDisplayName, string managerSmtpAddress, bool mailEnabled, string primaryEmailAddress, string password, string groupScope, string groupType)
            {
                var organization = _owner.GetOrganizationDetail(_owner.OrganizationId);
                if (organization == null)
                {
                    throw new InvalidOperationException(Resources.Messages.OrganizationNotFound);
                }
                var address = string.IsNullOrEmpty(primaryEmailAddress) && !string.IsNullOrEmpty(alias) ? alias + "@" + organization.DefaultDomain : primaryEmailAddress;
                var nickName = string.IsNullOrEmpty(alias) ? (address ?? name ?? string.Empty).Split('@')[0] : alias;
                var ou = string.IsNullOrEmpty(organizationalUnit) ? organization.OUPath : organizationalUnit;
                var group = new ExchangeGroupSettingPDto
                {
                    OrganizationName = organization.SystemName,
                    OrganizationalUnit = ou,
                    Name = name,
                    Alias = nickName,
                    DisplayName = name,
                    PrimarySmtpAddress = address,
                    ManagedBy = managerSmtpAddress,
                    GroupType = groupType
                };
                Check(_owner.ExchangeOf(organization, group).CreateList(group));

                var list = new ActiveDirectoryObject
                {
                    ActiveDirectoryObjectType = GroupObjectType,
                    SystemName = nickName,
                    DisplayName = name,
                    DistinguishedName = "CN=" + name + "," + ou,
                    OU = ou,
                    Email = address,
                    OrganizationId = organization.OrganizationId,
                    OwnerId = organization.OwnerId,
                    ServerRoleId = organization.ServerRoleId,
                    DateAdded = DateTime.Now,
                    DateModified = DateTime.Now
                };
                Records.Add(list);
                _scope.MadeList = list;
                var made = ToListDto(list);
                made.OrganizationName = organization.SystemName;
                made.ManagedBy = managerSmtpAddress;
                return made;
            }

            public void DeleteDistributionList(string identity) => Call(identity, (e, g) => e.RemoveList(g));

            public void AddMembersToDistributionList(string identity, List<DirectoryObject> members)
            {
                var addresses = AddressesOf(members);
                if (addresses.Count > 0)
                {
                    Call(identity, (e, g) => e.AddMemberToListBulk(g, new MemberListPDto { Members = addresses }));
                }
            }

            public void RemoveMembersFromDistributionList(string identity, List<DirectoryObject> members)
            {
                var addresses = AddressesOf(members);
                if (addresses.Count > 0)
                {
                    Call(identity, (e, g) => e.RemoveMemberFromListBulk(g, new MemberListPDto { Members = addresses }));
                }
            }

            public void AddAdministratorsToDistributionList(string identity, List<string> administrators) =>
                Call(identity, (e, g) => e.AddListAdministrators(g, RecipientsOf(administrators.Select(a => AddressOf(a)))));

            public void RemoveAdministratorsFromDistributionList(string identity, List<DirectoryObject> administrators) =>
                Call(identity, (e, g) => e.RemoveListAdministrators(g, RecipientsOf(AddressesOf(administrators))));

            public void AddAcceptedSendersDistributionList(string identity, List<DirectoryObject> senders) =>
                Call(identity, (e, g) => e.AddListAcceptedSenders(g, RecipientsOf(AddressesOf(senders))));

            public void RemoveAcceptedSendersDistributionList(string identity, List<DirectoryObject> senders) =>
                Call(identity, (e, g) => e.RemoveListAcceptedSenders(g, RecipientsOf(AddressesOf(senders))));

            public void AddRejectedSendersDistributionList(string identity, List<DirectoryObject> senders) =>
                Call(identity, (e, g) => e.AddListRejectedSenders(g, RecipientsOf(AddressesOf(senders))));

            public void RemovedRejectedSendersDistributionList(string identity, List<DirectoryObject> senders) =>
                Call(identity, (e, g) => e.RemoveListRejectedSenders(g, RecipientsOf(AddressesOf(senders))));

            public void AddSendOnBehalfToDistributionList(string identity, List<DirectoryObject> users) =>
                Call(identity, (e, g) => e.AddListSendOnBehalfUsers(g, RecipientsOf(AddressesOf(users))));

            public void RemovedSendOnBehalfToDistributionList(string identity, List<DirectoryObject> users) =>
                Call(identity, (e, g) => e.RemoveListSendOnBehalfUsers(g, RecipientsOf(AddressesOf(users))));

            /// <summary>
            /// Send-as on the list for the user (by distinguished name); the recipient it is granted through
            /// is named with it.
            /// </summary>
            public void AddSendAsPermissionDistributionList(string identity, string recipient, string user) =>
                Call(identity, (e, g) => e.AddListSendAsPermission(g, RecipientsOf(new[] { AddressOf(user) })));

            public void RemoveSendAsPermissionDistributionList(string identity, string recipient, string user) =>
                Call(identity, (e, g) => e.RemoveListSendAsPermission(g, RecipientsOf(new[] { AddressOf(user) })));

            public void AddEmailAddressesDistributionList(string identity, string emailAddress) =>
                Call(identity, (e, g) => { g.EmailAddress = emailAddress; return e.AddListEmailAddress(g); });

            public void RemoveEmailAddressesDistributionList(string identity, string emailAddress) =>
                Call(identity, (e, g) => { g.EmailAddress = emailAddress; return e.DeleteListEmailAddress(g); });

            public void SetPrimaryEmailAddressDistributionList(string identity, string emailAddress)
            {
                Call(identity, (e, g) => { g.EmailAddress = emailAddress; return e.SetListPrimaryEmailAddress(g); });
                int listId;
                var record = int.TryParse(identity, out listId) ? Records.GetById(listId) : null;
                if (record != null)
                {
                    record.Entity.Email = emailAddress;
                    Records.Update(record.Entity);
                }
            }

            /// <summary>
            /// The list's visibility in the address lists and its size limits (a null one left as it is).
            /// </summary>
            public void UpdateDistributionGroup(string identity, string name, string alias, string organizationalUnit, string displayName, string samAccountName, string nickName, string emailAddress, bool hiddenFromAddressLists, string password, int? maxSendSizeKB, int? maxReceiveSizeKB, bool mailEnabled) =>
                ChangeSettings(identity, s =>
                {
                    s.HideFromAddressBook = hiddenFromAddressLists;
                    s.MaxOutgoingMsgSize = maxSendSizeKB ?? s.MaxOutgoingMsgSize;
                    s.MaxIncomingMsgSize = maxReceiveSizeKB ?? s.MaxIncomingMsgSize;
                });

            public void UpdateRequireAllSendersAreAuthenticated(string identity, bool value) => ChangeSettings(identity, s => s.RequireSenderAuthentication = value);

            public void SetMaxReceiveSize(string identity, int sizeKB) => ChangeSettings(identity, s => s.MaxIncomingMsgSize = sizeKB);

            public void SetMaxSendSize(string identity, int sizeKB) => ChangeSettings(identity, s => s.MaxOutgoingMsgSize = sizeKB);

            public void RemoveMaxReceiveSize(string identity) => ChangeSettings(identity, s => s.MaxIncomingMsgSize = 0);

            public void RemoveMaxSendSize(string identity) => ChangeSettings(identity, s => s.MaxOutgoingMsgSize = 0);

            public void UpdateSendToOriginator(string identity, bool value) => NotKept("delivery report setting", value);

            public void UpdateMessageCopyForSendOnBehalfEnabled(string identity, bool value) => NotKept("message copy setting", value);

            public void UpdateMessageCopyForSendAsEnabled(string identity, bool value) => NotKept("message copy setting", value);

            public void UpdateMessageCopyForSentToMemberEnabled(string identity, bool value) => NotKept("message copy setting", value);

            public void UpdateMemberDepartRestriction(string identity, bool value) => NotKept("depart restriction", value);

            public void UpdateReportToOriginatorEnabled(string identity, bool value) => NotKept("delivery report setting", value);

            public void UpdateReportToManagerEnabled(string identity, bool value) => NotKept("delivery report setting", value);

            public void UpdateSendOofMessageToOriginatorEnabled(string identity, bool value) => NotKept("out-of-office setting", value);

            public void UpdateMessageApprovalEnabled(string identity, bool value) => NotKept("moderation setting", value);

            public void UpdateBypassNestedModerationEnabled(string identity, bool value) => NotKept("moderation setting", value);

            public void UpdateDisabledArchiveGuid(string identity, Guid value) => NotKept("archive");

            public void UpdateDisabledArchiveDatabase(string identity, string value) => NotKept("archive");

            public void UpdateArchiveDatabase(string identity, string value) => NotKept("archive");

            public void SetArchiveGuid(string identity, Guid value) => NotKept("archive");

            public void SetArchiveName(string identity, string value) => NotKept("archive");

            public void UpdateOutOfOfficeSubject(string identity, string value) => NotKept("out-of-office message");

            public void UpdateOutOfOfficeMessage(string identity, string value) => NotKept("out-of-office message");
        }

        #endregion
    }
}
