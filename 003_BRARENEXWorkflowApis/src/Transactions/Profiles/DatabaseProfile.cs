using AutoMapper;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Databases;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for the databases, database users and database tasks that
    /// DatabasesTransaction stores and reads.
    /// </summary>
    public class DatabaseProfile : Profile
    {
        public DatabaseProfile()
        {
            CreateMap<DatabaseDto, Database>().ReverseMap();
            CreateMap<DatabaseUserDto, DatabaseUser>().ReverseMap();
            CreateMap<DatabaseTaskDto, DatabaseTask>().ReverseMap();
            CreateMap<UpdateDatabaseDto, Database>();
            CreateMap<Web.Entities.InstanceDetail, BRARENEX.Common.Provisioning.Dtos.Databases.DatabaseBasePDto>();
        }
    }
}
