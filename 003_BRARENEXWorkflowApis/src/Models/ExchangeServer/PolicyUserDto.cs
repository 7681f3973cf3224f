/*
 * A user known by email address and display name, carrying StatusDto's status fields.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class PolicyUserDto : StatusDto
    {
        public string EmailAddress { get; set; }
        public string DisplayName { get; set; }
    }
}
