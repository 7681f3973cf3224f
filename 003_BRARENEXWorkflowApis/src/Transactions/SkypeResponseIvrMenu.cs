using BRARENEX.Common.Entities.Provisioning;
using BRARENEX.Common.Provisioning.Enumerations.Skype;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The module of a workflow that plays its voice menu; its parameters are the menu's settings
    /// (IvrMenuSettingsDto, JSON).
    /// </summary>
    public class SkypeResponseIvrMenu
    {
        public static readonly string MethodName = SkypeResponseModules.IvrMenu.GetEnumDescription();

        public SkypeResponseModule Map(SkypeWorkflow skypeWorkflow, string parameters)
        {
            return new SkypeResponseModule
            {
                Name = MethodName,
                Class = typeof(SkypeResponseIvrMenu).AssemblyQualifiedName,
                Method = MethodName,
                Parameters = parameters,
                SkypeWorkflowId = skypeWorkflow.Id
            };
        }
    }
}
