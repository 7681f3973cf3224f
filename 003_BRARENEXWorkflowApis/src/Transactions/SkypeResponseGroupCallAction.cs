using BRARENEX.Common.Entities.Provisioning;
using BRARENEX.Common.Provisioning.Enumerations.Skype;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The module of a workflow that calls its group's agents; its parameters are the group's call
    /// action (JSON).
    /// </summary>
    public class SkypeResponseGroupCallAction
    {
        /// <summary>
        /// The workflow's group call module, without parameters until its group is set.
        /// </summary>
        public SkypeResponseModule Map(SkypeWorkflow skypeWorkflow)
        {
            var name = SkypeResponseModules.GroupCallAction.GetEnumDescription();
            return new SkypeResponseModule { Name = name, Class = name, Method = name, SkypeWorkflowId = skypeWorkflow.Id };
        }
    }
}
