using AutoMapper;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Iaas;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for the IaaS bucket's settings and billing rows and their DTOs.
    /// </summary>
    public class IaasProfile : Profile
    {
        public IaasProfile()
        {
            CreateMap<IaasBucketConfigDto, IaasBucketConfig>();
            CreateMap<IaasBucketConfig, IaasBucketConfigDto>();
            CreateMap<IaasBucketBilling, IaasBucketBillingDto>();
        }
    }
}
