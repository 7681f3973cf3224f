using AutoMapper;
using BRARENEX.Workflow.Apis.Models.LogRotation;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for the log rotation settings and their row.
    /// </summary>
    public class LogRotationProfile : Profile
    {
        public LogRotationProfile()
        {
            CreateMap<LogRotationDto, DAL.LogRotation>();
            CreateMap<DAL.LogRotation, LogRotationDto>();
        }
    }
}
