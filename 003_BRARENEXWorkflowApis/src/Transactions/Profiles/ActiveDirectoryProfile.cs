using AutoMapper;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.ActiveDirectory;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    public class ActiveDirectoryProfile : Profile
    {
        /// <summary>
        /// AutoMapper runs this when the profile is added: a kept Active Directory user, contact
        /// or group as the routes give it.
        /// </summary>
        public ActiveDirectoryProfile()
        {
            CreateMap<ActiveDirectoryObject, ActiveDirectoryObjectDto>()
                .ForMember(d => d.IsDistribution, o => o.MapFrom(s => s.ActiveDirectoryGroupType == ActiveDirectoryObjectTransaction.DistributionGroupType));
        }
    }
}
