/*
 * Adds no members of its own; all its data comes from Enabled.
 */
using Newtonsoft.Json;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.ServerRoles
{
    public class WebalizerStat : Enabled
    { }
}
