using System.ComponentModel;

namespace BRARENEX.Common.Provisioning.Enumerations.Skype
{
    /// <summary>
    /// The response modules a Skype workflow runs, by the name their rows are kept under.
    /// </summary>
    public enum SkypeResponseModules
    {
        [Description("GroupCallAction")]
        GroupCallAction = 1,

        [Description("WorkflowStatus")]
        WorkflowStatus = 2,

        [Description("IvrMenu")]
        IvrMenu = 3
    }
}
