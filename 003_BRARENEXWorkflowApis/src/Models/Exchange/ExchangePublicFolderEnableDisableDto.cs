/*
 * Carries a request to turn mail on or off for one public folder.
 */
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    public class ExchangePublicFolderEnableDisableDto : StatusDto
    {
        public int PublicFolderId { get; set; }
        public bool IsMailEnabled { get; set; }

        /// <summary>
        /// Reads and writes IsMailEnabled, and is kept out of data-contract serialization like
        /// ModifiedBy.
        /// </summary>
        [IgnoreDataMember]
        public bool IsEnabled { get => IsMailEnabled; set => IsMailEnabled = value; }
        [IgnoreDataMember]
        public int ModifiedBy { get; set; }
    }
}
