/*
 * Extends Path with one password property, tagged with the Encrypt attribute.
 */
using BRARENEX.Workflow.Apis.Attributes;
using Newtonsoft.Json;
using System.Web;

namespace BRARENEX.Workflow.Apis.Models.ServerRoles
{
    public class ColdFusionObject : Path
    {
        [Encrypt]
        public string ColdfusionPassword { get; set; }
     }
}
