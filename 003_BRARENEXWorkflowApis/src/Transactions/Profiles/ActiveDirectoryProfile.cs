using AutoMapper;
using BRARENEX.Common.Extentions;
using BRARENEX.DAL.UsersManager;
using BRARENEX.Workflow.Apis.Models.Profile;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    public class ActiveDirectoryProfile : Profile
    {
        /// <summary>
        /// AutoMapper runs this when the profile is added. It registers no maps here.
        /// </summary>
        protected override void Configure()
        {
           
        }
    }
}
