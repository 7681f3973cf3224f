namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// What a form's button does, as the page shows it.
    /// </summary>
    public enum ActionItems
    {
        Save
    }
}
