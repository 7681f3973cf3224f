using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Report;
using BRARENEX.Workflow.Apis.Models.User;

namespace BRARENEX.Workflow.Apis.Models.Servers
{
    /// <summary>
    /// The SPLA report pushed from the host messages: the messages of the SPLA-enabled servers (with their
    /// names and environment types), the organizations' quota rows by server and day, and their users.
    /// </summary>
    public class SPLAMessagesWrapperModel
    {
        public List<MessageCenterDto> MessageCenter { get; set; }
        public List<QuotaReportDto> QuotaReport { get; set; }
        public List<UserDto> Users { get; set; }
    }
}
