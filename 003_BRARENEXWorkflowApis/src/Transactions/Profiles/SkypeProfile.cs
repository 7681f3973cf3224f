using AutoMapper;
using BRARENEX.DAL.Entity;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for the Skype for Business rows the Skype transactions list (a line URI's row as the
    /// lists show it: its key is the LineURIId, its endpoint the ServerRoleId, the user it was added for AddedBy).
    /// </summary>
    public class SkypeProfile : Profile
    {
        public SkypeProfile()
        {
            CreateMap<SkypeLineUri, LineUriBriefDto>()
                .ForMember(d => d.LineURIId, o => o.MapFrom(s => s.ApiLineUriId))
                .ForMember(d => d.LineURI, o => o.MapFrom(s => s.LineUri))
                .ForMember(d => d.ServerRoleId, o => o.MapFrom(s => s.ServerEndpointId))
                .ForMember(d => d.AddedBy, o => o.MapFrom(s => s.AssocApiUserId));
        }
    }
}
