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
            CreateMap<Website, WebsiteDto>().ReverseMap();
            CreateMap<HostHeader, HostHeaderDto>().ReverseMap();
            CreateMap<ParkedDomain, ParkedDomainDto>().ReverseMap();
            CreateMap<Ssl, SslDto>().ReverseMap();
            CreateMap<CronJob, CronJobDto>().ReverseMap();
        }
    }
}
