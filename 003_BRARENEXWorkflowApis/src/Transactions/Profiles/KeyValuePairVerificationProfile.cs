using AutoMapper;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.KeyValuePairVerification;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for the key pairs KeyValuePairVerificationTransaction keeps.
    /// </summary>
    public class KeyValuePairVerificationProfile : Profile
    {
        public KeyValuePairVerificationProfile()
        {
            CreateMap<KeyValuePairVerificationDto, GenericTableUtility>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.KeyValuePairId));
            CreateMap<GenericTableUtility, KeyValuePairVerificationDto>()
                .ForMember(d => d.KeyValuePairId, o => o.MapFrom(s => s.Id));
        }
    }
}
