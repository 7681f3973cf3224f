namespace BRARENEX.Web.Models.SharePoint
{
    /// <summary>
    /// The providers of the program's reference rows (the "providers" table), by their ids; an
    /// organization's Provider holds a comma-separated list of these ids.
    /// </summary>
    public enum Providers
    {
        IIS = 1,
        Apache = 2,
        HyperV = 3
    }
}
