namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// Where a service client sends its calls: the base address its routes are resolved against.
    /// </summary>
    public class ServiceClientEndpoint
    {
        public string Address { get; set; }
    }
}
