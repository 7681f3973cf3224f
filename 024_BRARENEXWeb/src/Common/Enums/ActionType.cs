namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// What a detail form does with its item when it is sent.
    /// </summary>
    public enum ActionType
    {
        Save,
        Update,
        Add,
        Associate,
        Remove
    }
}
