/*
 * Returns a control server's user name and password alongside the inherited StatusDto result
 * fields.
 */
using System.Web;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.ControlServers
{
    public class ControlServerCredentialsDto : StatusDto
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
