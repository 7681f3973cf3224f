/*
 * Carries a single user id, held as a decimal, for searching.
 */
using System;

namespace BRARENEX.Workflow.Apis.Models.MailSetting
{
    public class MailSettingsSearchDto
    {
        public Decimal UserId { get; set; }
    }
}
