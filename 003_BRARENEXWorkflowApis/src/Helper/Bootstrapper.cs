using BRARENEX.Common.Logging;

namespace BRARENEX.Workflow.Apis
{
    /// <summary>
    /// The hook points of the controllers: each event an action raises (its controller made, the
    /// action begun, ended or failed) is written to the log with what it concerns.
    /// </summary>
    public static class Bootstrapper
    {
        public static void HcEvent(object subject, string hooksEvent)
        {
            LogHelper.Logger.Trace("{0}: {1}", hooksEvent, subject);
        }
    }
}

namespace BRARENEX.Workflow.Apis.Hooks.Constants
{
    /// <summary>
    /// The events the controllers raise through Bootstrapper.HcEvent.
    /// </summary>
    public static class HooksEvents
    {
        public const string CONSTRUCTOR = "Constructor";
        public const string BEFORE_EXECUTION = "BeforeExecution";
        public const string AFTER_EXECUTION = "AfterExecution";
        public const string BEFORE_ERROR = "BeforeError";
    }
}
