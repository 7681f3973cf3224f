using System.ComponentModel;

namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// How a response group calls its agents (the routing method the Skype server is given).
    /// </summary>
    public enum SkypeAnsweringType
    {
        [Description("Attendant")]
        Attendant = 0,

        [Description("Parallel")]
        Parallel = 1,

        [Description("RoundRobin")]
        RoundRobin = 2,

        [Description("Serial")]
        Serial = 3,

        [Description("LongestIdle")]
        LongestIdle = 4
    }
}
