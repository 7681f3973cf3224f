using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// Settings to save for one user.
    /// </summary>
    public class ConfigurationItemsInputDto
    {
        //Properties
        [IgnoreDataMember]
        public int UserId { get; set; }
        public IList<ConfigurationItemInputDto> ConfigurationItems { get; set; }
    }
}
