/*
 * Mail server settings DTOs: a request type naming a server and providers, one server's settings,
 * and a list wrapper.
 */
using System;
using System.Collections.Generic;

using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.MailDomain
{
    /// <summary>
    /// Plain input with no StatusDto base and no validation. It takes providers as one string, not
    /// a list.
    /// </summary>
    public class InputMailServerSettingsDto
    {
        public int ServerId { get; set; }
        public string ProvidersList { get; set; }
    }

    public class MailServerSettingsDto : StatusDto
    {
        public string ServerIP { get; set; }
        public string ConfigFilePath { get; set; }
        public string PIDFilePath { get; set; }
        public string ServicePath { get; set; }
        public string Type { get; set; }
        public string Version { get; set; }
        public string VPopHomeDir { get; set; }
        public string QMailHomeDir { get; set; }
        public string DovecotConfigFilePath { get; set; }
        public string DovecotServicePath { get; set; }
        public bool SmtpAuth { get; set; }
    }

    /// <summary>
    /// Wraps several settings entries with a shared status from StatusDto.
    /// </summary>
    public class MailServerSettingsListDto : StatusDto
    {
        public IList<MailServerSettingsDto> MailSettingsList { get; set; }
    }
}
