using System.Collections.Generic;
using System.Linq;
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

        /// <summary>
        /// The stored group the items come from, its name and section.
        /// </summary>
        public int ConfigurationId { get; set; }
        public string ConfigurationName { get; set; }
        public string Section { get; set; }

        /// <summary>
        /// The items as saved (SystemName, Value), each value under its metadata.
        /// </summary>
        public static IList<ConfigurationItemDto> Items(IEnumerable<ConfigurationItemInputDto> items)
        {
            return items == null ? new List<ConfigurationItemDto>() : items.Select(i => new ConfigurationItemDto
            {
                SystemName = i.SystemName,
                ItemMetaData = new ConfigurationItemMetaDataDto { DisplayName = i.SystemName, Value = i.Value }
            }).ToList();
        }
    }
}
