using AutoMapper;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    public class ActiveDirectoryProfile : Profile
    {
        /// <summary>
        /// AutoMapper runs this when the profile is added. It registers no maps here.
        /// </summary>
        public ActiveDirectoryProfile()
        {
           
        }
    }
}
