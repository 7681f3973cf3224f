using AutoMapper;
using BRARENEX.Common.Provisioning.Dtos;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    public class AutoSignupProfile : Profile
    {
        /// <summary>
        /// AutoMapper runs this when the profile is added to the configuration. It registers no
        /// maps here.
        /// </summary>
        public AutoSignupProfile()
        {
            
        }
    }
}
