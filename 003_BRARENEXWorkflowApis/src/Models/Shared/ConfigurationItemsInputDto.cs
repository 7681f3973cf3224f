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

        /// <summary>
        /// Items shared by the panel's users, saved with the general settings.
        /// </summary>
        public IList<ConfigurationItemInputDto> CommonOptions { get; set; }

        /// <summary>
        /// The user who saves them, set on the server.
        /// </summary>
        [IgnoreDataMember]
        public int LoggedInUserId { get; set; }
    }
}
