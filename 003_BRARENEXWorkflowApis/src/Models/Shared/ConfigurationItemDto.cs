/*
 * Carries one configuration item, keyed by SystemName, with its control values and metadata;
 * ConfigurationItemsDto.Items sets only SystemName and ItemMetaData.
 */
using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class ConfigurationItemDto : StatusDto
    {
        //Properties
        public string SystemName { get; set; }
        public bool ServerRoleConfigured { get; set; }
        public IList<ControlValueDto> ControlValues { get; set; }
        public ConfigurationItemMetaDataDto ItemMetaData { get; set; }
    }
}
