using AutoMapper;
using BRARENEX.Common.Provisioning.Dtos;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    public class AutoSignupProfile : Profile
    {
        /// <summary>
        /// AutoMapper runs this when the profile is added to the configuration: a setup's row to
        /// its dto and back; the record of an installation made to its row.
        /// </summary>
        public AutoSignupProfile()
        {
            CreateMap<BRARENEX.DAL.Entities.AutoSignup, Models.AutoSignup.AutoSignupDto>().ReverseMap();
            CreateMap<Models.AutoSignup.AddAutoSignup, BRARENEX.DAL.Entities.AutoSignup>();
        }
    }
}
