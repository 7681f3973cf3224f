// Stand-in for the Office 365 provisioning agent (see Office365AgentStandIn.cs), its Exchange Online distribution
// lists: each tenant's lists (name, alias, display name, address, the object id the tenant gives it, its members'
// addresses), in memory. A list is made once an address (no other list, contact or user of the tenant has it),
// read, removed; its members are the tenant's recipients (users, mail contacts, other lists), added and removed by
// their addresses (an address the tenant does not hold, or not in the list, is refused). No Microsoft service is
// reached.
using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Office365;

namespace BRARENEX.Stubs.Office365Agent
{
    public partial class Office365AgentStandIn
    {
        #region Distribution list state

        /// <summary>
        /// A distribution list of a tenant with its members' addresses.
        /// </summary>
        public class DistributionList
        {
            public string Identity { get; set; }
            public string Name { get; set; }
            public string Alias { get; set; }
            public string DisplayName { get; set; }
            public string Address { get; set; }
            public string ManagedBy { get; set; }
            public HashSet<string> Members { get; } = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        }

        private readonly Dictionary<string, Dictionary<string, DistributionList>> _lists = new Dictionary<string, Dictionary<string, DistributionList>>();

        /// <summary>
        /// The lists of the tenant of that customer id, by their addresses.
        /// </summary>
        public IReadOnlyDictionary<string, DistributionList> ListsOf(string customerId)
        {
            lock (_tenants)
            {
                return ListsOfTenant(customerId);
            }
        }

        private Dictionary<string, DistributionList> ListsOfTenant(string customerId)
        {
            CustomerOf(customerId);
            if (!_lists.TryGetValue(customerId, out var lists))
                _lists[customerId] = lists = new Dictionary<string, DistributionList>(StringComparer.OrdinalIgnoreCase);
            return lists;
        }

        private bool IsRecipient(string customerId, string address)
        {
            var tenant = CustomerOf(customerId);
            return tenant.Users.ContainsKey(address) || tenant.Contacts.ContainsKey(address) || ListsOfTenant(customerId).ContainsKey(address);
        }

        #endregion

        #region Distribution lists

        public StatusPDto CreateList(ExchangeGroupSettingPDto groupInfo)
        {
            lock (_tenants)
            {
                var address = groupInfo.PrimarySmtpAddress;
                if (string.IsNullOrEmpty(address) || string.IsNullOrEmpty(groupInfo.DisplayName))
                    return Status(false, "A list needs a display name and an address.");
                if (IsRecipient(groupInfo.CustomerId, address))
                    return Status(false, "The tenant has a recipient " + address + " already.");
                var list = new DistributionList
                {
                    Identity = Guid.NewGuid().ToString(), Name = groupInfo.Name, Alias = groupInfo.Alias, DisplayName = groupInfo.DisplayName, Address = address, ManagedBy = groupInfo.ManagedBy
                };
                ListsOfTenant(groupInfo.CustomerId)[address] = list;
                var status = Status(true, null);
                status.StatusResult = list.Identity;
                return status;
            }
        }

        public StatusPDto RemoveList(ExchangeGroupSettingPDto groupInfo)
        {
            lock (_tenants)
            {
                var lists = ListsOfTenant(groupInfo.CustomerId);
                var removed = lists.Remove(groupInfo.PrimarySmtpAddress ?? string.Empty);
                if (removed)
                {
                    foreach (var list in lists.Values)
                        list.Members.Remove(groupInfo.PrimarySmtpAddress);
                }
                return Status(removed, "The tenant has no list " + groupInfo.PrimarySmtpAddress + ".");
            }
        }

        public ExchangeDistributionGroupListPDto GetAllLists(ExchangeGroupSettingPDto groupInfo)
        {
            lock (_tenants)
            {
                return new ExchangeDistributionGroupListPDto
                {
                    Groups = ListsOfTenant(groupInfo.CustomerId).Values.OrderBy(l => l.DisplayName).Select(l => new ExchangeGroupSettingPDto
                    {
                        Identity = l.Identity, Name = l.Name, Alias = l.Alias, DisplayName = l.DisplayName, PrimarySmtpAddress = l.Address, ManagedBy = l.ManagedBy
                    }).ToList()
                };
            }
        }

        public StatusPDto AddMemberToListBulk(ExchangeGroupSettingPDto groupInfo, MemberListPDto memberListPDto)
        {
            lock (_tenants)
            {
                var list = ListOf(groupInfo);
                if (list == null)
                    return Status(false, "The tenant has no list " + groupInfo.PrimarySmtpAddress + ".");
                var members = memberListPDto?.Members ?? new List<string>();
                var unknown = members.FirstOrDefault(m => string.IsNullOrEmpty(m) || string.Equals(m, list.Address, StringComparison.OrdinalIgnoreCase) || !IsRecipient(groupInfo.CustomerId, m));
                if (members.Count == 0 || unknown != null)
                    return Status(false, "The tenant has no recipient " + unknown + " to add to " + list.Address + ".");
                list.Members.UnionWith(members);
                return Status(true, null);
            }
        }

        public StatusPDto RemoveMemberFromListBulk(ExchangeGroupSettingPDto groupInfo, MemberListPDto memberListPDto)
        {
            lock (_tenants)
            {
                var list = ListOf(groupInfo);
                if (list == null)
                    return Status(false, "The tenant has no list " + groupInfo.PrimarySmtpAddress + ".");
                var members = memberListPDto?.Members ?? new List<string>();
                var absent = members.FirstOrDefault(m => !list.Members.Contains(m ?? string.Empty));
                if (members.Count == 0 || absent != null)
                    return Status(false, "The list " + list.Address + " has no member " + absent + ".");
                list.Members.ExceptWith(members);
                return Status(true, null);
            }
        }

        public MemberListPDto GetListMembers(ExchangeGroupSettingPDto groupInfo)
        {
            lock (_tenants)
            {
                var list = ListOf(groupInfo) ?? throw new System.ServiceModel.FaultException("The tenant has no list " + groupInfo.PrimarySmtpAddress + ".");
                return new MemberListPDto { Members = list.Members.OrderBy(m => m).ToList() };
            }
        }

        private DistributionList ListOf(ExchangeGroupSettingPDto groupInfo)
        {
            return ListsOfTenant(groupInfo.CustomerId).TryGetValue(groupInfo.PrimarySmtpAddress ?? string.Empty, out var list) ? list : null;
        }

        #endregion
    }
}
