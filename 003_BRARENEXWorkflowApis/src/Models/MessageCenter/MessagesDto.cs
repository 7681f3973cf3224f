/*
 * Holds a list of messages and a total record count, plus inherited StatusDto fields.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.MessageCenter
{
    public class MessagesDto:StatusDto
    {
        public IList<MessageDto> Messages { get; set; }
        public int TotalRecords { get; set; }
    }
}
