namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// How a JSON answer carries its data: as it is, or as the rows of a grid.
    /// </summary>
    public enum JsonResultType
    {
        Default,
        GridData
    }
}
