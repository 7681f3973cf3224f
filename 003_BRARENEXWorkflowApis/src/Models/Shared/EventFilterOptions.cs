namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// The events a trigger fires on; its name is the action a trigger row names (TriggerAt).
    /// </summary>
    public enum EventFilterOptions
    {
        ExchangeListDeleted
    }
}
