namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// How a response group's queue hands a call to its agents.
    /// </summary>
    public enum RoutingMethodType
    {
        LongestIdle = 0,
        Parallel = 1,
        RoundRobin = 2,
        Serial = 3,
        Attendant = 4
    }

    /// <summary>
    /// Whether a response group's agents sign in to it (Formal) or are always in it (Informal).
    /// </summary>
    public enum ParticipationPolicyType
    {
        Informal = 0,
        Formal = 1
    }
}
