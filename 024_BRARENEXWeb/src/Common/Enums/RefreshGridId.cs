namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// The grids a JSON answer asks the page to show again (by the element id of the grid).
    /// </summary>
    public enum RefreshGridId
    {
        TelerikGridLogging
    }
}
