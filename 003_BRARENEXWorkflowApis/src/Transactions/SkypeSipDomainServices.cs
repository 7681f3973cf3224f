using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Opens the scope the SIP domain transactions write in.
    /// </summary>
    public class ServiceUnitOfWork
    {
        public UnitOfWorkScope CreateTransactionScope(IsolationLevel isolationLevel)
        {
            return new UnitOfWorkScope(isolationLevel);
        }
    }

    /// <summary>
    /// The SIP domains kept in skypesipdomains.
    /// </summary>
    public class SkypeSipDomainService
    {
        public ServiceUnitOfWork ObjUnitOfWork { get; } = new ServiceUnitOfWork();

        public SkypeSipDomains GetUniqueSipDomain(string sipDomain)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<SkypeSipDomains>().FirstOrDefault(d => string.Equals(d.SIPDomainName, sipDomain, StringComparison.OrdinalIgnoreCase));
            }
        }

        public SkypeSipDomainDto AddSkypeSipDomain(SkypeSipDomainDto sipDomain)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var domain = new SkypeSipDomains
                {
                    SIPDomainName = sipDomain.SipDomain,
                    PoolId = sipDomain.PoolId,
                    ServerId = sipDomain.ServerId,
                    Modality = sipDomain.Modality,
                    OrganizationId = sipDomain.OrganizationId,
                    TransactionId = sipDomain.TransactionId,
                    AddedBy = sipDomain.AddedBy,
                    CreatedDate = DateTime.Now
                };
                scope.Repository<SkypeSipDomains>().Insert(domain);
                scope.Commit();
                return ToDto(domain);
            }
        }

        public bool IsById(int sipDomainId)
        {
            return GetSkypeSipDomainBySipDomainId(sipDomainId) != null;
        }

        public SkypeSipDomains GetSkypeSipDomainBySipDomainId(int sipDomainId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<SkypeSipDomains>().GetById(sipDomainId);
            }
        }

        public StatusDto DeleteSkypeSipDomain(SkypeSipDomainDeleteDto deleteSipDomain)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<SkypeSipDomains>();
                repository.Delete(repository.GetById(deleteSipDomain.SipDomainId));
                scope.Commit();
                return new StatusDto { IsSuccess = true };
            }
        }

        /// <summary>
        /// The SIP domains of a pool (all when PoolId is 0) and of an organization (all when 0), filtered by name and paged.
        /// </summary>
        public SkypeSipDomainListDto ListSkypeSipDomains(SkypeSipDomainSearchDto searchDetails, IList<int> serverIds = null)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var domains = scope.Repository<SkypeSipDomains>().Where(d => (searchDetails.PoolId == 0 || d.PoolId == searchDetails.PoolId)
                                                                           && (searchDetails.OrganizationId == 0 || d.OrganizationId == searchDetails.OrganizationId)
                                                                           && (serverIds == null || d.ServerId == 0 || serverIds.Contains(d.ServerId))
                                                                           && (string.IsNullOrEmpty(searchDetails.SIPDomainName) || d.SIPDomainName.IndexOf(searchDetails.SIPDomainName, StringComparison.OrdinalIgnoreCase) >= 0))
                    .OrderBy(d => d.SIPDomainName).ToList();
                var page = searchDetails.PageSize > 0 ? domains.Skip(Math.Max(searchDetails.CurrentPage - 1, 0) * searchDetails.PageSize).Take(searchDetails.PageSize) : domains;
                return new SkypeSipDomainListDto { IsSuccess = true, SipDomains = page.Select(ToDto).ToList(), TotalRecords = domains.Count };
            }
        }

        public SkypeSipDomainDto GetSipDomain(int sipDomainId)
        {
            var domain = GetSkypeSipDomainBySipDomainId(sipDomainId);
            return domain == null ? null : ToDto(domain);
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
                PoolId = domain.PoolId,
                ServerId = domain.ServerId,
                Modality = domain.Modality,
                TransactionId = domain.TransactionId,
                IsTenant = domain.IsTenant,
                SipServiceType = domain.SipServiceType,
                IsSuccess = true
            };
        }
    }

    /// <summary>
    /// The servers and the Skype for Business pool each is in.
    /// </summary>
    public class ServerManagementService
    {
        public bool ExistsByServerId(int serverId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<Servers>().GetById(serverId) != null;
            }
        }

        /// <summary>
        /// The server with its pool (SfbPoolId 0 when it is in none).
        /// </summary>
        public SfbPoolServers GetServerById(int serverId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<SfbPoolServers>().FirstOrDefault(s => s.ServerId == serverId && !s.IsExchange) ?? new SfbPoolServers { ServerId = serverId };
            }
        }

        public List<SfbPoolServers> GetServerIdsByPoolId(int poolId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<SfbPoolServers>().Where(s => s.SfbPoolId == poolId && !s.IsExchange).ToList();
            }
        }
    }

    /// <summary>
    /// The Skype for Business pools.
    /// </summary>
    public class SfbPoolService
    {
        public List<SfbPoolServers> GetExchangeServers(int poolId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<SfbPoolServers>().Where(s => s.SfbPoolId == poolId && s.IsExchange).ToList();
            }
        }

        public bool ExistsById(int poolId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<SfbPool>().GetById(poolId) != null;
            }
        }
    }

    /// <summary>
    /// The SIP domains' endpoints kept in skypeendpoint.
    /// </summary>
    public class SkypeEndpointService
    {
        public List<SkypeEndpoint> GetSkypeEndpoints(int serverId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<SkypeEndpoint>().Where(e => e.ServerId == serverId).OrderBy(e => e.EndpointId).ToList();
            }
        }

        public SkypeEndpoint GetById(int endpointId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                return scope.Repository<SkypeEndpoint>().GetById(endpointId);
            }
        }
    }
}
