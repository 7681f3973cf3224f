/*
 * Adds no members of its own; all its data comes from Path.
 */
using Newtonsoft.Json;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.ServerRoles
{
    public class DotNetObject : Path
    { }
}
