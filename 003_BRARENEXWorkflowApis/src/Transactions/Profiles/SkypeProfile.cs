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

            // a new Skype user's row from the user the Skype user transaction adds (its key left to the table, its
            // pool endpoint and organization kept by their ids)
            CreateMap<SkypeUserDto, BRARENEX.DAL.Entities.SkypeUser>()
                .ForMember(d => d.Id, o => o.Ignore())
                .ForMember(d => d.ServiceId, o => o.Ignore())
                .ForMember(d => d.SipAddress, o => o.MapFrom(s => s.PrimarySipAddress ?? s.SIPAddress))
                .ForMember(d => d.UserPoolProvisioningEndpoints, o => o.Ignore())
                .ForMember(d => d.Org, o => o.Ignore());
        }
    }
}
