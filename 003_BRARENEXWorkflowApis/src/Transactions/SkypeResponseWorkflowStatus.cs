using BRARENEX.Common.Entities.Provisioning;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The module of a workflow that greets its callers: it runs nothing (no class, no method) and
    /// its name is the workflow's welcome title, at first the workflow's name.
    /// </summary>
    public class SkypeResponseWorkflowStatus
    {
        public SkypeResponseModule Map(SkypeWorkflow skypeWorkflow)
        {
            return new SkypeResponseModule { Name = skypeWorkflow.DisplayName, SkypeWorkflowId = skypeWorkflow.Id };
        }
    }
}
