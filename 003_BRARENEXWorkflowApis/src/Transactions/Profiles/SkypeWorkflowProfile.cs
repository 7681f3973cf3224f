using AutoMapper;
using BRARENEX.Common.Entities.Provisioning;
using BRARENEX.Workflow.Apis.Models.Skype;

namespace BRARENEX.Workflow.Apis.Transactions.Profiles
{
    /// <summary>
    /// AutoMapper profile for the Skype workflows that SkypeWorkflowTransaction stores and reads.
    /// </summary>
    public class SkypeWorkflowProfile : Profile
    {
        public SkypeWorkflowProfile()
        {
            CreateMap<SkypeWorkflowDto, SkypeWorkflow>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.WorkflowId))
                .ForMember(d => d.DisplayName, o => o.MapFrom(s => s.WorkflowName))
                .ForMember(d => d.UserId, o => o.MapFrom(s => s.OwnerId))
                .ForMember(d => d.TenantId, o => o.MapFrom(s => s.OrganizationId))
                .ForMember(d => d.IsActive, o => o.MapFrom(s => s.IsActivated))
                .ForMember(d => d.IsFederationEmbedded, o => o.MapFrom(s => s.IsFederationEnabled))
                .ForMember(d => d.Anonymous, o => o.MapFrom(s => s.IsAnonymityEnabled))
                .ForMember(d => d.Deleted, o => o.MapFrom(s => s.IsDeleted))
                .ForMember(d => d.User, o => o.Ignore())
                .ForMember(d => d.Tenant, o => o.Ignore())
                .ForMember(d => d.SkypeWorkflowType, o => o.Ignore())
                .ForMember(d => d.SkypeWorkflowTypeId, o => o.Ignore())
                .ForMember(d => d.SkypeResponseModules, o => o.Ignore())
                .ForMember(d => d.CreatedDate, o => o.Ignore());
            CreateMap<SkypeWorkflow, SkypeWorkflowDto>()
                .ForMember(d => d.WorkflowId, o => o.MapFrom(s => s.Id))
                .ForMember(d => d.WorkflowName, o => o.MapFrom(s => s.DisplayName))
                .ForMember(d => d.OwnerId, o => o.MapFrom(s => s.UserId))
                .ForMember(d => d.OrganizationId, o => o.MapFrom(s => s.TenantId))
                .ForMember(d => d.OrganizationName, o => o.MapFrom(s => s.Tenant != null ? s.Tenant.Name : null))
                .ForMember(d => d.Type, o => o.MapFrom(s => s.SkypeWorkflowType != null ? s.SkypeWorkflowType.Value : null))
                .ForMember(d => d.IsActivated, o => o.MapFrom(s => s.IsActive))
                .ForMember(d => d.IsFederationEnabled, o => o.MapFrom(s => s.IsFederationEmbedded))
                .ForMember(d => d.IsAnonymityEnabled, o => o.MapFrom(s => s.Anonymous))
                .ForMember(d => d.IsDeleted, o => o.MapFrom(s => s.Deleted));
        }
    }
}
