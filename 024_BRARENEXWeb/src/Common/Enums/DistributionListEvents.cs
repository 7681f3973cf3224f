namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// Changes of a recipient that the recipients picker is opened for.
    /// </summary>
    public enum DistributionListEvents
    {
        ExchangeMailContactModified = 1
    }
}
