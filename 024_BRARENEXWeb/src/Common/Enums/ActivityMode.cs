namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// What an action did to an entity (as the alerts name it).
    /// </summary>
    public enum ActivityMode
    {
        Added,
        Updated,
        Deleted
    }
}
