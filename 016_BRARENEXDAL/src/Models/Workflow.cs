using System.ComponentModel.DataAnnotations;

namespace BRARENEX.DAL.Models
{
    /// <summary>
    /// A workflow instance (its row of "workflowinstances"): the key it is known by
    /// (WorkflowInstance), its tenant, domain and endpoint, the hash of its endpoint scripting and
    /// the scripts it runs. PropertySuffix keeps the properties of one setup apart from another's;
    /// CallbackId is what the setup's callback gave when the instance was added.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("WorkflowInstances")]
    public class Workflow
    {
        [Key]
        public int WorkflowInstanceId { get; set; }

        public string WorkflowInstance { get; set; }

        public string Tenant { get; set; }

        public string EndpointScriptingHash { get; set; }

        public string Domain { get; set; }

        public string Endpoint { get; set; }

        public string ScriptsToRun { get; set; }

        public string PropertySuffix { get; set; }

        public int CallbackId { get; set; }
    }
}
