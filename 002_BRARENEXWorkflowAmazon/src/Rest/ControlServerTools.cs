namespace BRARENEX.Workflow.Amazon.Rest
{
    /// <summary>
    /// The state of the tools a control server runs.
    /// </summary>
    public static class ControlServerTools
    {
        /// <summary>
        /// 0 while the PKI tool's count of generated records is still to be set anew (a general
        /// operation then resets it and saves its operation once), else the count kept is read.
        /// </summary>
        public static int setNewVals;
    }
}
