/*
 * Data shapes for a resource component, which carries its id, its names and a list of property
 * entries, and gets status fields from Shared.StatusDto.
 */
using System.Collections.Generic;

namespace BRARENEX.Workflow.Apis.Models.Resource
{
    public class ResourceComponentDto : Shared.StatusDto
    {
        public int ComponentId { get; set; }
        
        public string SystemName { get; set; }
        public string DisplayName { get; set; }
        public IList<ResourceComponentPropDto> ComponentProps { get; set; }
    }

    public class ResourceComponentPropDto
    {
        public int ResourceComponentPropId { get; set; }
        public string SystemName { get; set; }

        public string DisplayName
        {
            get;
            set;
        }
        /// <summary>
        /// Kept as one string, not a list; nothing here sets its format.
        /// </summary>
        public string Providers
        {
            get;
            set;
        }
    }
}
