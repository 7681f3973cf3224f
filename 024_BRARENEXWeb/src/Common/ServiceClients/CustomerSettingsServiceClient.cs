namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Client of the back end for a customer's settings. The CustomerSettings controller holds one but makes no call through
    /// it yet, so it has no members of its own beyond those of <see cref="ServiceClientBase"/>.
    /// </summary>
    public class CustomerSettingsServiceClient : ServiceClientBase
    {
    }
}
