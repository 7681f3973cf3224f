/*
 * Keeps control-server rows and reports on them, with every public method opening its own
 * UnitOfWorkScope and disposing it before returning. Writing methods load the entity, change it,
 * call Commit and only then report success. Lookups that find no row return a failed status with
 * OBJECT_NOT_FOUND, or null in the two detail readers. DTOs and entities are mapped through one
 * shared AutoMapper instance built from ControlServersProfile, and Name is always re-set from
 * SystemName after a map.
 */
namespace BRARENEX.Workflow.Apis.Transactions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BRARENEX.DAL.Core;
    using BRARENEX.DAL.Entities;
    using Models.ControlServers;
    using Models.Shared;
    using Interfaces;

    /// <summary>
    /// The control servers in the controlservers table, and the servers they provision.
    /// </summary>
    public class ControlServersTransaction : TransactionBase, IControlServersTransaction
    {
        // built once: a mapper configuration is costly to build and its mapper is safe to share
        private static readonly AutoMapper.IMapper ProfileMapper = new AutoMapper.MapperConfiguration(cfg => cfg.AddProfile<Profiles.ControlServersProfile>()).CreateMapper();

        public ControlServersTransaction()
        {
            // Every method maps through the inherited Mapper, so this assignment has to happen
            // before any call; all instances share the one static mapper.
            Mapper = ProfileMapper;
        }

        /// <summary>
        /// Adds the control server (ControlServerId 0) or changes the one of its id.
        /// </summary>
        public ControlServerDto AddUpdateControlServer(ControlServerDto controlserver)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<ControlServers>();
                // An id of 0 means a new entity; any other id loads the row. A missing row comes
                // back null and is handled below, so for id 7 with no row the result is
                // OBJECT_NOT_FOUND and nothing is written.
                var entity = controlserver.ControlServerId == 0 ? new ControlServers() : repository.GetById(controlserver.ControlServerId);
                if (entity == null)
                {
                    return new ControlServerDto { IsSuccess = false, ErrorCode = Constants.GlobalConstants.OBJECT_NOT_FOUND };
                }
                Mapper.Map(controlserver, entity);
                // Set after the map, so Name always equals SystemName whatever the profile did
                // with Name.
                entity.Name = controlserver.SystemName;
                // Insert versus update is chosen from the entity's id after the map. A new entity
                // (id 0) is inserted and stamped with CreatedBy, and a loaded one is updated and
                // stamped with ModifiedBy.
                if (entity.ControlServerId == 0)
                {
                    entity.CreatedBy = controlserver.ApiUserId;
                    repository.Insert(entity);
                }
                else
                {
                    entity.ModifiedBy = controlserver.ApiUserId;
                    repository.Update(entity);
                }
                // Nothing is saved until Commit; the returned DTO is mapped from the entity
                // afterwards and marked successful here, as the map does not set IsSuccess.
                scope.Commit();
                var result = Mapper.Map<ControlServerDto>(entity);
                result.IsSuccess = true;
                return result;
            }
        }

        public ControlServerDto GetControlServerDetails(int controlserverId)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                var entity = scope.Repository<ControlServers>().GetById(controlserverId);
                if (entity == null)
                {
                    // Unlike the writing methods, a missing row yields null rather than a failed
                    // DTO, so callers must check for null.
                    return null;
                }
                var result = Mapper.Map<ControlServerDto>(entity);
                // True when at least one configured-operation row points at this control server.
                // The ::int cast turns PostgreSQL's count into a value that reads as int.
                result.IsAnyServerConfigured = scope.Query<int>(
                    "SELECT count(*)::int FROM controlserversconfiguredoperation WHERE controlserverid = @controlserverId", new { controlserverId }).Single() > 0;
                result.IsSuccess = true;
                return result;
            }
        }

        /// <summary>
        /// The control servers that match (by id, by server), a page of them when a page size is given.
        /// </summary>
        public ControlServersDto GetAllControlServers(ControlServersSearchDto serversSearch)
        {
            // A null search becomes an empty one, whose zero ids match every control server.
            serversSearch = serversSearch ?? new ControlServersSearchDto();
            using (var scope = new UnitOfWorkScope(true))
            {
                // A zero ControlServerId or ServerId disables that filter; matches are sorted by
                // SystemName with ordinal, case-insensitive comparison.
                var servers = scope.Repository<ControlServers>().GetAll()
                    .Where(c => (serversSearch.ControlServerId == 0 || c.ControlServerId == serversSearch.ControlServerId)
                                && (serversSearch.ServerId == 0 || c.ServerId == serversSearch.ServerId))
                    .OrderBy(c => c.SystemName, StringComparer.OrdinalIgnoreCase).ToList();
                // With PageSize 10 and CurrentPage 3, 20 rows are skipped and 10 taken; a
                // CurrentPage of 0 or less counts as page 1. PageSize 0 or less returns every
                // match, and TotalRecords always counts all matches, not the page.
                var page = serversSearch.PageSize > 0
                    ? servers.Skip((Math.Max(serversSearch.CurrentPage, 1) - 1) * serversSearch.PageSize).Take(serversSearch.PageSize)
                    : servers;
                return new ControlServersDto
                {
                    ControlServers = page.Select(Mapper.Map<ControlServerDto>).ToList(),
                    TotalRecords = servers.Count,
                    IsSuccess = true
                };
            }
        }

        public StatusDto UpdateControlServerCredentials(ControlServerCredentialsUpdateDto updateCredentialsDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<ControlServers>();
                var entity = repository.GetById(updateCredentialsDto.ControlServerId);
                if (entity == null)
                {
                    return new StatusDto { IsSuccess = false, ErrorCode = Constants.GlobalConstants.OBJECT_NOT_FOUND };
                }
                // Only these two columns change; every other column of the row keeps its value.
                entity.DomainName = updateCredentialsDto.DomainName;
                entity.Password = updateCredentialsDto.Password;
                repository.Update(entity);
                scope.Commit();
                return new StatusDto { IsSuccess = true };
            }
        }

        public StatusDto UpdateControlServer(ControlServerUpdateDto controlserverUpdateDto)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<ControlServers>();
                var entity = repository.GetById(controlserverUpdateDto.ControlServerId);
                if (entity == null)
                {
                    return new StatusDto { IsSuccess = false, ErrorCode = Constants.GlobalConstants.OBJECT_NOT_FOUND };
                }
                Mapper.Map(controlserverUpdateDto, entity);
                // As in AddUpdateControlServer, Name is overwritten from SystemName after the map.
                entity.Name = controlserverUpdateDto.SystemName;
                repository.Update(entity);
                scope.Commit();
                return new StatusDto { IsSuccess = true };
            }
        }

        /// <summary>
        /// The servers a control server can provision: the managed servers, without the control
        /// server's own one when a control server is named.
        /// </summary>
        public ProvisioningServersDto GetProvisioningServers(ProvisioningServersSearchDto serversSearch)
        {
            serversSearch = serversSearch ?? new ProvisioningServersSearchDto();
            using (var scope = new UnitOfWorkScope(true))
            {
                // An id of 0 or less, or one with no row, leaves controlServer null, and then
                // every server is listed.
                var controlServer = serversSearch.ControlServerId > 0 ? scope.Repository<ControlServers>().GetById(serversSearch.ControlServerId) : null;
                // The display name falls back to Name when DisplayName is null or empty.
                var servers = scope.Repository<Servers>().GetAll()
                    .Where(s => controlServer == null || s.ServerId != controlServer.ServerId)
                    .Select(s => new ProvisioningServerDto
                    {
                        ServerId = s.ServerId,
                        ProvisioningServerDisplayName = string.IsNullOrEmpty(s.DisplayName) ? s.Name : s.DisplayName,
                        ProvisioningServerIP = s.ServerIp,
                        IsSuccess = true
                    }).ToList();
                return new ProvisioningServersDto { ProvisioningServers = servers, TotalRecords = servers.Count, IsSuccess = true };
            }
        }

        /// <summary>
        /// The account of the control server that provisions the server: the one of its configured
        /// operations, else one whose operations run for all servers; null when none does.
        /// </summary>
        public ControlServerDto GetControlServerToServerCredentials(int serverid)
        {
            using (var scope = new UnitOfWorkScope(true))
            {
                // Candidate operations are those linked to this server, or flagged for all servers
                // on the operation or on its link. Sorting on (l.serverid = @serverid) DESC NULLS
                // LAST puts rows naming this server first, then non-matching links, then
                // operations with no link. LIMIT 1 keeps one row, and the query does not fix which
                // of several equal rows that is.
                var controlServerId = scope.Query<int>(
                    @"SELECT o.controlserverid FROM controlserversconfiguredoperation o
                      LEFT JOIN controlserver2configuredoperation l ON l.controlserversconfiguredoperationid = o.id
                      WHERE l.serverid = @serverid OR o.forallprovisioningservers OR l.forallprovisioningservers
                      ORDER BY (l.serverid = @serverid) DESC NULLS LAST LIMIT 1", new { serverid }).FirstOrDefault();
                // FirstOrDefault gives 0 when no row matched, and 0 ends in a null result instead
                // of a lookup.
                var entity = controlServerId > 0 ? scope.Repository<ControlServers>().GetById(controlServerId) : null;
                return entity == null ? null : Mapper.Map<ControlServerDto>(entity);
            }
        }

        public StatusDto DeleteControlServer(int controlserverId)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var repository = scope.Repository<ControlServers>();
                var entity = repository.GetById(controlserverId);
                if (entity == null)
                {
                    return new StatusDto { IsSuccess = false, ErrorCode = Constants.GlobalConstants.OBJECT_NOT_FOUND };
                }
                // its configured operations, their ingredients and links go with it (ON DELETE CASCADE)
                repository.Delete(entity);
                // The delete takes effect only here; returning before Commit would leave the row
                // in place.
                scope.Commit();
                return new StatusDto { IsSuccess = true };
            }
        }
    }
}
