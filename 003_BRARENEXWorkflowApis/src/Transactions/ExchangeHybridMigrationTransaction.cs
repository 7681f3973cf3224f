using System;
using System.Linq;
using System.ServiceModel;
using AutoMapper;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Provisioning.Endpoints.Interfaces;
using BRARENEX.Workflow.Apis.Helpers.Exceptions;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Resources;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The hybrid migration of on-premises Exchange mailboxes to a tenant's Exchange Online: its migration endpoints
    /// (kept as rows and in the tenant) and migration batches (kept by the tenant), reached through the Office 365
    /// endpoint of the tenant's role. A refusal comes back as a status that is not a success, with the reason.
    /// </summary>
    public class ExchangeHybridMigrationTransaction : TransactionBase, IExchangeHybridMigrationTransaction
    {
        /// <summary>
        /// Settable so that the endpoints can be handed in; a new EndpointsTransaction otherwise.
        /// </summary>
        public IEndpointsTransaction Endpoints { get; set; }

        public new IMapper Mapper { get; set; } = ProfileMapper;

        // built once: a mapper configuration is costly to build and its mapper is safe to share
        private static readonly IMapper ProfileMapper = new MapperConfiguration(cfg => cfg.AddProfile<Profiles.ExchangeHybridMigrationProfile>()).CreateMapper();

        #region Private Members

        private T Tenant<T>(int serverRoleId, string tenantId, Func<IOffice365Endpoint, ExchangeSettingsPDto, T> call)
        {
            return (Endpoints ?? new EndpointsTransaction()).ExchangeOnline(serverRoleId, tenantId, call);
        }

        private static T Refused<T>(T dto, string message) where T : StatusDto
        {
            dto.IsSuccess = false;
            dto.ErrorCode = message;
            dto.Message = message;
            return dto;
        }

        /// <summary>
        /// The tenant's answer to a change as a status.
        /// </summary>
        private StatusDto Change(int serverRoleId, string tenantId, Func<IOffice365Endpoint, ExchangeSettingsPDto, StatusPDto> call)
        {
            StatusPDto status;
            try
            {
                status = Tenant(serverRoleId, tenantId, call);
            }
            catch (Exception exception) when (exception is HCException || exception is FaultException)
            {
                return Refused(new StatusDto(), exception.Message);
            }
            if (status == null || !status.IsSucceed)
                return Refused(new StatusDto(), status?.StatusMessage ?? Messages.Failure);
            return new StatusDto { IsSuccess = true, Message = Messages.Success };
        }

        /// <summary>
        /// The tenant's answer to a question, or the refusal of it.
        /// </summary>
        private TDto Ask<TDto, TPDto>(int serverRoleId, string tenantId, Func<IOffice365Endpoint, ExchangeSettingsPDto, TPDto> call) where TDto : StatusDto, new() where TPDto : StatusPDto
        {
            TPDto answer;
            try
            {
                answer = Tenant(serverRoleId, tenantId, call);
            }
            catch (Exception exception) when (exception is HCException || exception is FaultException)
            {
                return Refused(new TDto(), exception.Message);
            }
            if (answer == null || !answer.IsSucceed)
                return Refused(new TDto(), answer?.StatusMessage ?? Messages.Failure);
            var dto = Mapper.Map<TDto>(answer);
            dto.IsSuccess = true;
            dto.Message = Messages.Success;
            return dto;
        }

        #endregion

        #region Migration endpoints

        public ExchangeMigrationEndpointDto CreateMigrationEndpoint(ExchangeMigrationEndpointDto emepDto, int serverRoleId, string tenantId)
        {
            var status = Change(serverRoleId, tenantId, (endpoint, cred) => endpoint.CreateExchangeMigrationEndpoint(cred, Mapper.Map<ExchangeMigrationEndpointPDto>(emepDto)));
            if (!status.IsSuccess)
                return Refused(emepDto, status.Message);
            using (var scope = new UnitOfWorkScope())
            {
                var row = new ExchangeMigrationEndpoint
                {
                    MigrationEndpointName = emepDto.MigrationEndpointName,
                    Office365OrganizationId = emepDto.O365OrganizationId,
                    OnPremisesOrganizationId = emepDto.ExchangeOrganizationId,
                    Office365OrganizationName = emepDto.Office365OrganizationName,
                    OnPremisesOrganizationName = emepDto.OnPremisesOrganizationName,
                    UserMailbox = emepDto.UserMailbox ?? emepDto.EmailAddress,
                    MaxConcurrentMigrations = emepDto.MaxConcurrentMigrations,
                    MaxConcurrentIncrementalSyncs = emepDto.MaxConcurrentIncrementalSyncs,
                    OwnerId = emepDto.OwnerId,
                    AddedBy = emepDto.AddedBy
                };
                scope.Repository<ExchangeMigrationEndpoint>().Add(row);
                scope.Complete();
                emepDto.EndpointId = row.MigrationEndpointId;
            }
            emepDto.IsSuccess = true;
            emepDto.Message = Messages.Success;
            return emepDto;
        }

        public ExchangeMigrationEndpointListsDto ExchangeMigrationEndpointList(ExchangeMigrationEndpointSearchDto searchDetails)
        {
            using (var scope = new UnitOfWorkScope())
            {
                var endpoints = scope.Repository<ExchangeMigrationEndpoint>().Where(e => !e.IsDeleted
                        && (searchDetails.OwnerId == 0 || e.OwnerId == searchDetails.OwnerId)
                        && (string.IsNullOrEmpty(searchDetails.EndpointName) || e.MigrationEndpointName.IndexOf(searchDetails.EndpointName, StringComparison.OrdinalIgnoreCase) >= 0))
                    .OrderBy(e => e.MigrationEndpointName)
                    .Select(e => new ExchangeMigrationEndpointDto
                    {
                        EndpointId = e.MigrationEndpointId,
                        MigrationEndpointName = e.MigrationEndpointName,
                        O365OrganizationId = e.Office365OrganizationId,
                        Office365OrganizationId = e.Office365OrganizationId,
                        ExchangeOrganizationId = e.OnPremisesOrganizationId,
                        OnPremisesOrganizationId = e.OnPremisesOrganizationId,
                        Office365OrganizationName = e.Office365OrganizationName,
                        OnPremisesOrganizationName = e.OnPremisesOrganizationName,
                        UserMailbox = e.UserMailbox,
                        MaxConcurrentMigrations = e.MaxConcurrentMigrations,
                        MaxConcurrentIncrementalSyncs = e.MaxConcurrentIncrementalSyncs,
                        OwnerId = e.OwnerId,
                        IsSuccess = true
                    }).ToList();
                return new ExchangeMigrationEndpointListsDto { IsSuccess = true, EndpointList = endpoints, TotalRecords = endpoints.Count };
            }
        }

        #endregion

        #region Migration batches

        public StatusDto CreateMigrationBatch(NewMigrationBatchDto mbDto, int serverRoleId, string tenantId)
        {
            return Change(serverRoleId, tenantId, (endpoint, cred) => endpoint.CreateMigrationBatch(cred, Mapper.Map<NewMigrationBatchPDto>(mbDto)));
        }

        public StatusDto StartMigrationBatch(string batchName, int serverRoleId, string tenantId)
        {
            return Change(serverRoleId, tenantId, (endpoint, cred) => endpoint.StartMigrationBatch(cred, batchName));
        }

        public StatusDto CompleteMigrationBatch(int conditionalApiUserId, int apiUserId, string batchName, int serverRoleId, string tenantId, int onPremisesOrgId)
        {
            return Change(serverRoleId, tenantId, (endpoint, cred) => endpoint.CompleteMigrationBatch(cred, batchName));
        }

        public StatusDto RemoveMigrationBatch(string batchName, int serverRoleId, string tenantId)
        {
            return Change(serverRoleId, tenantId, (endpoint, cred) => endpoint.RemoveMigrationBatch(cred, batchName));
        }

        public MigrationBatchListDto GetMigrationBatches(string endpointName, int serverRoleId, string tenantId)
        {
            return Ask<MigrationBatchListDto, MigrationBatchListPDto>(serverRoleId, tenantId, (endpoint, cred) => endpoint.GetMigrationBatches(cred, endpointName));
        }

        public MigrationUserListDto GetMigrationUsers(string batchName, int serverRoleId, string tenantId)
        {
            return Ask<MigrationUserListDto, MigrationUserListPDto>(serverRoleId, tenantId, (endpoint, cred) => endpoint.GetMigrationUsers(cred, batchName));
        }

        public StatusDto RemoveMigrationUser(string migrationUserName, int serverRoleId, string tenantId)
        {
            return Change(serverRoleId, tenantId, (endpoint, cred) => endpoint.RemoveMigrationUser(cred, migrationUserName));
        }

        #endregion
    }
}
