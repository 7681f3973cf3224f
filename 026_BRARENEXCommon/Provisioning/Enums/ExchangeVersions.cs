namespace BRARENEX.Common.Provisioning.Enums
{
    /// <summary>
    /// The Exchange version of the server a command runs on (NotDefined: no Exchange role).
    /// </summary>
    public enum ExchangeVersions
    {
        NotDefined = 0,
        Exchange2007 = 2007,
        Exchange2010 = 2010,
        Exchange2013 = 2013,
        Exchange2016 = 2016,
        Exchange2019 = 2019
    }
}
