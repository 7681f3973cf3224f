/*
 * A SystemName and saved Value pair; ConfigurationItemsDto.Items copies both into item metadata.
 */
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class ConfigurationItemInputDto
    {
        //Properties
        public string SystemName { get; set; }
        public string Value { get; set; }
    }
}
