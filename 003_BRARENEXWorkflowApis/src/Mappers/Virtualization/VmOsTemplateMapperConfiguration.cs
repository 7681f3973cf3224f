using System;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Mappers.Shared;
using BRARENEX.Workflow.Apis.Models.Virtualization;

namespace BRARENEX.Workflow.Apis.Mappers.Virtualization
{
    /// <summary>
    /// An OS template: the VmOsTemplate row and its VmOsTemplateDto.
    /// </summary>
    public class VmOsTemplateMapperConfiguration : IMapperConfiguration
    {
        public Type EntityType => typeof(VmOsTemplate);

        public Type ModelType => typeof(VmOsTemplateDto);
    }
}
