using AutoMapper;
using BRARENEX.Common.Helpers;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.Office365;
using BRARENEX.Workflow.Apis.Models.Office365;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.WebServer;


namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    public class ExchangeHybridMigrationProfile : Profile
    {
        /// <summary>
        /// AutoMapper runs this when the profile is added to the configuration: the migration endpoint and a new
        /// batch as the tenant is told them, the batches and users as the tenant tells them.
        /// </summary>
        public ExchangeHybridMigrationProfile()
        {
            CreateMap<ExchangeMigrationEndpointDto, ExchangeMigrationEndpointPDto>();
            CreateMap<NewMigrationBatchDto, NewMigrationBatchPDto>();
            CreateMap<MigrationBatchInfoPDto, MigrationBatchInfoDto>();
            CreateMap<MigrationBatchListPDto, MigrationBatchListDto>(MemberList.None);
            CreateMap<MigrationUserPDto, MigrationUserDto>();
            CreateMap<MigrationUserListPDto, MigrationUserListDto>(MemberList.None);
        }
    }
}
