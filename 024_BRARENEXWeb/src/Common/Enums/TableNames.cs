namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// The kind of record a name is asked for (an Exchange database).
    /// </summary>
    public enum TableNames
    {
        exgDatabase = 1
    }
}
