/*
 * Returns a user's ActiveSync settings with status fields from StatusDto; the list starts empty,
 * so callers need no null check unless it is reassigned.
 */
using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class MailboxActiveSyncSettingsListDto : StatusDto
    {
        public IList<MailboxActiveSyncSettingsDto> ActiveSyncSettings { get; set; } = new List<MailboxActiveSyncSettingsDto>();
        public string Username { get; set; }
    }
}
