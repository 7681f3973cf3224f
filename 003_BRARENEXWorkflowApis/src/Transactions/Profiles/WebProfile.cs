using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Common.Provisioning.Dtos.SharePoint;
using AutoMapper;
using BRARENEX.Workflow.Apis.Models;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Website;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for web maps: the websites and their records (host headers, parked
    /// domains, shared SSL, cron jobs) that WebsitesTransaction stores and reads.
    /// </summary>
    public class WebProfile : Profile
    {
        public WebProfile()
        {
            // PHP is stored as its version, empty when switched off.
            CreateMap<Website, WebsiteDto>().ForMember(d => d.PhpEnabled, o => o.MapFrom(s => !string.IsNullOrEmpty(s.PHPVersion))).ReverseMap();
            CreateMap<HostHeader, HostHeaderDto>().ReverseMap();
            CreateMap<ParkedDomain, ParkedDomainDto>().ReverseMap();
            CreateMap<Ssl, SslDto>().ReverseMap();
            CreateMap<CronJob, CronJobDto>().ReverseMap();
        }
    }
}
