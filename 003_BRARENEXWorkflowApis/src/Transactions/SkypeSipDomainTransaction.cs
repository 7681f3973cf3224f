using System;
using System.Linq;
using BRARENEX.Common.Provisioning.Dtos.Skype;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Skype;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Adds, deletes, lists and reads the SIP domains of Skype organizations, on the organization's
    /// Skype role and in skypesipdomains.
    /// </summary>
    public class SkypeSipDomainTransaction : TransactionBase, ISkypeSipDomainTransaction
    {

        #region Properties


        public ILicenseTransaction License { get; set; }
        private IEndpointsTransaction _endpoints;

        public IEndpointsTransaction Endpoints
        {
            get { return _endpoints ?? (_endpoints = new EndpointsTransaction()); }
            set { _endpoints = value; }
        }

        /// <summary>
        /// Maps a validated modality code to the endpoint modality name that AddSipDomain writes
        /// and DeleteSipDomain matches on. The names must stay identical to the string literals in
        /// DeleteSipDomain, or delete stops finding the endpoints. Codes outside 0 to 3 fall back
        /// to "Invite Future", but AddSipDomain rejects them before this is called.
        /// </summary>
        private string BuildModalityList(int modalityType)
        {
            switch (modalityType)
            {
                case 0:
                    return "Invite Future";
                case 1:
                    return "Server Invite";
                case 2:
                    return "Federated";
                case 3:
                    return "Admin";
            }

            return "Invite Future";
        }

        #endregion

        #region AddSipDomain  : To add sip domain.

        /// <summary>
        /// Adds a SIP domain to a Skype organization on its Skype role, with its meeting simple URL
        /// (https://the role's simple URL host/the domain); a blank or taken domain is refused.
        /// </summary>
        public SkypeSipDomainDto AddSipDomain(SkypeSipDomainDto sipDomainDto, ServerRoleDto serverRoleDetails)
        {
            var domainName = (sipDomainDto.SIPDomainName ?? string.Empty).Trim().ToLowerInvariant();
            if (domainName.Length == 0)
            {
                return OrganizationTransaction.Refuse(sipDomainDto, SkypeMessages.SipDomainRequired);
            }
            using (var scope = new UnitOfWorkScope())
            {
                var organization = scope.Repository<Organization>().GetById(sipDomainDto.OrganizationId);
                if (organization == null || !string.Equals(organization.RoleName, OrganizationTransaction.SkypeRole, StringComparison.OrdinalIgnoreCase))
                {
                    return OrganizationTransaction.Refuse(sipDomainDto, SkypeMessages.NotASkypeOrganization);
                }
                var role = serverRoleDetails?.SkypeRoleSettings != null ? serverRoleDetails : ServerRole(organization.ServerRoleId);
                if (role?.SkypeRoleSettings == null)
                {
                    return OrganizationTransaction.Refuse(sipDomainDto, SkypeMessages.NotASkypeRole);
                }
                var domains = scope.Repository<SkypeSipDomains>();
                if (domains.FirstOrDefault(d => string.Equals(d.SIPDomainName, domainName, StringComparison.OrdinalIgnoreCase)) != null)
                {
                    return OrganizationTransaction.Refuse(sipDomainDto, string.Format(SkypeMessages.SipDomainExists, domainName));
                }
                var settings = role.SkypeRoleSettings;
                var domainPDto = Settings(role, new SkypeSipDomainPDto
                {
                    DomainName = domainName,
                    SimpleUrl = "https://" + (string.IsNullOrEmpty(settings.SimpleUrlHostHeader) ? "meet." + domainName : settings.SimpleUrlHostHeader) + "/" + domainName
                });
                using (var endpoint = Endpoints.GetSkypeEndpoint(role.ServerIp))
                {
                    var added = endpoint.AddSipDomain(domainPDto);
                    if (added == null || !added.IsSucceed)
                    {
                        return OrganizationTransaction.Refuse(sipDomainDto, added?.StatusMessage ?? Messages.Failure);
                    }
                    var simpleUrl = endpoint.AddSimpleUrl(domainPDto);
                    if (simpleUrl == null || !simpleUrl.IsSucceed)
                    {
                        endpoint.DeleteSipDomain(domainPDto);
                        return OrganizationTransaction.Refuse(sipDomainDto, simpleUrl?.StatusMessage ?? Messages.Failure);
                    }
                }
                var domain = new SkypeSipDomains
                {
                    SIPDomainName = domainName,
                    OrganizationId = organization.OrganizationId,
                    OrganizationName = organization.SystemName,
                    ServerRoleId = role.ServerRoleId,
                    OwnerId = organization.OwnerId,
                    OwnerName = organization.OwnerName,
                    MeetSimpleURL = domainPDto.SimpleUrl,
                    AddedBy = sipDomainDto.ApiUserId,
                    CreatedDate = DateTime.Now
                };
                domains.Insert(domain);
                scope.Commit();
                var result = ToDto(domain);
                result.Message = Messages.AddedSuccessfully;
                return result;
            }
        }

        #endregion

        #region DeleteSskypeSipDomain : To delete skype SIP domain.

        /// <summary>
        /// Removes the SIP domain and its simple URL from the deployment, then its row.
        /// </summary>
        public StatusDto DeleteSipDomain(SkypeSipDomainDeleteDto deleteSipDomain)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var domains = scope.Repository<SkypeSipDomains>();
                var domain = domains.GetById(deleteSipDomain.SIPDomainId);
                if (domain == null)
                {
                    return OrganizationTransaction.Refused(SkypeMessages.SipDomainNotFound);
                }
                var role = ServerRole(domain.ServerRoleId);
                if (role?.SkypeRoleSettings == null)
                {
                    return OrganizationTransaction.Refused(SkypeMessages.NotASkypeRole);
                }
                using (var endpoint = Endpoints.GetSkypeEndpoint(role.ServerIp))
                {
                    var domainPDto = Settings(role, new SkypeSipDomainPDto { DomainName = domain.SIPDomainName, SimpleUrl = domain.MeetSimpleURL });
                    var deleted = endpoint.DeleteSipDomain(domainPDto);
                    if (deleted == null || !deleted.IsSucceed)
                    {
                        return OrganizationTransaction.Refused(deleted?.StatusMessage ?? Messages.Failure);
                    }
                    endpoint.RemoveSimpleUrl(domainPDto);
                }
                domains.Delete(domain);
                scope.Commit();
                return new StatusDto { IsSuccess = true, Message = SkypeMessages.SipDomainDeleted };
            }
        }

        #endregion

        #region List Skype SIP domains : To list sky pe SIP domains.

        /// <summary>
        /// The SIP domains of an organization (or of an owner), filtered by name and paged.
        /// </summary>
        public SkypeSipDomainListDto ListSipDomains(SkypeSipDomainSearchDto searchDetails)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var domains = scope.Repository<SkypeSipDomains>().Where(d => (searchDetails.OrganizationId == 0 || d.OrganizationId == searchDetails.OrganizationId)
                                                                           && (searchDetails.OwnerId == 0 || d.OwnerId == searchDetails.OwnerId)
                                                                           && OrganizationTransaction.Matches(d.SIPDomainName, searchDetails.SIPDomainName))
                    .OrderBy(d => d.SIPDomainName).ToList();
                var page = searchDetails.PageSize > 0 ? domains.Skip(Math.Max(searchDetails.CurrentPage - 1, 0) * searchDetails.PageSize).Take(searchDetails.PageSize) : domains;
                return new SkypeSipDomainListDto { IsSuccess = true, SipDomains = page.Select(ToDto).ToList(), TotalRecords = domains.Count };
            }
        }
        #endregion

        #region GetSipDomainDetails : To get SIP domain details.

        /// <summary>
        /// The SIP domain kept with the id, or null.
        /// </summary>
        public SkypeSipDomainDto GetSipDomainDetails(int sipDomainId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var domain = scope.Repository<SkypeSipDomains>().GetById(sipDomainId);
                return domain == null ? null : ToDto(domain);
            }
        }

        #endregion

        #region Helpers

        private ServerRoleDto ServerRole(int serverRoleId)
        {
            return ResolveType<IServersTransaction>().GetServerRoleDetails(serverRoleId);
        }

        /// <summary>
        /// The settings given, filled with the deployment's host, pool and account of the Skype role.
        /// </summary>
        internal static T Settings<T>(ServerRoleDto role, T settings) where T : SkypeServerSettingsPDto
        {
            settings.HostName = role.SkypeRoleSettings.HostName;
            settings.ServerPool = role.SkypeRoleSettings.ServerPool;
            settings.AdminName = role.SkypeRoleSettings.AdministratorLogin;
            settings.AdminPassword = role.SkypeRoleSettings.AdministratorPassword;
            return settings;
        }

        private static SkypeSipDomainDto ToDto(SkypeSipDomains domain)
        {
            return new SkypeSipDomainDto
            {
                SIPDomainId = domain.SIPDomainId,
                SIPDomainName = domain.SIPDomainName,
                OrganizationId = domain.OrganizationId,
                OrganizationName = domain.OrganizationName,
                ServerRoleId = domain.ServerRoleId,
                OwnerId = domain.OwnerId,
                OwnerName = domain.OwnerName,
                MeetSimpleURL = domain.MeetSimpleURL,
                UserCount = domain.UserCount,
                AddedBy = domain.AddedBy,
                IsSuccess = true
            };
        }

        #endregion
    }
}
