using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Whether a bulk list's users can be enabled in the organization: their SIP address's domain is one of its SIP domains.
    /// </summary>
    public partial class SkypeSipDomainTransaction
    {
        public SkypeBulkUsersListDto IsSipDomainOrgAvailableForUsers(SkypeBulkUsersFeasibilityDto input)
        {
            List<string> domains;
            using (var scope = new UnitOfWorkScope())
            {
                domains = scope.Repository<SkypeSipDomains>().GetAll()
                    .Where(d => d.OrganizationId == input.OrganizationId)
                    .Select(d => d.SIPDomainName).ToList();
            }
            var result = new SkypeBulkUsersListDto
            {
                OrganizationId = input.OrganizationId,
                OwnerId = input.OwnerId,
                ObjectId = input.ObjectId,
                FeasibleUsers = new List<SkypeBulkUserDto>(),
                RejectedUsers = new List<SkypeBulkUserDto>(),
                IsSuccess = true
            };
            foreach (var user in input.Users)
            {
                var at = (user.SipAddress ?? string.Empty).LastIndexOf('@');
                var domain = at < 0 ? user.SIPDomainName : user.SipAddress.Substring(at + 1);
                user.IsFeasible = domains.Any(d => string.Equals(d, domain, StringComparison.OrdinalIgnoreCase));
                user.Feasibility = user.IsFeasible ? "Feasible" : "The SIP domain " + domain + " is not the organization's";
                (user.IsFeasible ? result.FeasibleUsers : result.RejectedUsers).Add(user);
            }
            return result;
        }
    }
}
