/*
 * Carries directory settings to check (domain controller, admin account, password, root OU and
 * system name) alongside the status fields inherited from StatusDto.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Workflow.Apis.Models.Shared
{
    public class VerifyAuthSettingsDto : StatusDto
    {
        public string DomainController { get; set; }
        public string ADAdmin { get; set; }
        public string Password { get; set; }
        public string RootOU { get; set; }
        public string SystemName { get; set; }
    }
}
