using AutoMapper;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for the error log records that DbErrorLogTransaction stores and reads.
    /// </summary>
    public class ErrorLogProfile : Profile
    {
        public ErrorLogProfile()
        {
            CreateMap<ErrorLogDto, ErrorLog>()
                .ForMember(d => d.ErrorLogId, o => o.Ignore())
                .ForMember(d => d.InputParams, o => o.MapFrom(s => s.InputParam == null ? null : s.InputParam.ToString()))
                .ForMember(d => d.ExceptionMsg, o => o.MapFrom(s => s.ExceptionMsg ?? (s.ExpceptionObj == null ? null : s.ExpceptionObj.Message)))
                .ForMember(d => d.InnerExceptionMsg, o => o.MapFrom(s => s.ExpceptionObj == null || s.ExpceptionObj.InnerException == null ? null : s.ExpceptionObj.InnerException.Message))
                .ForMember(d => d.ExceptionType, o => o.MapFrom(s => s.ExceptionType ?? (s.ExpceptionObj == null ? null : s.ExpceptionObj.GetType().FullName)))
                .ForMember(d => d.StackTrace, o => o.MapFrom(s => s.ExpceptionObj == null ? null : s.ExpceptionObj.StackTrace));
            CreateMap<ErrorLog, ErrorLogDto>();
            CreateMap<ErrorLog, ErrorLogDetailDto>();
        }
    }
}
