using System.Collections.Generic;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// List of configuration items returned with a shared status.
    /// </summary>
    public class ConfigurationItemsDto : StatusDto
    {
        //Properties
        public IList<ConfigurationItemDto> ConfigurationItems { get; set; }
    }
}
