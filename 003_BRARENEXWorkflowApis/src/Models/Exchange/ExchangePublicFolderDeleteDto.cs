using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// Request to delete one shared mail folder.
    /// </summary>
    public class ExchangePublicFolderDeleteDto : StatusDto
    {
        [Required]
        public int PublicFolderId { get; set; }
        /// <summary>
        /// Not serialized, so callers cannot supply it.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
