namespace BRARENEX.Workflow.Amazon
{
    /// <summary>
    /// The environment the workflow runs in.
    /// </summary>
    public enum EnvironmentType
    {
        Unknow = 0
    }
}
