namespace BRARENEX.Web.Common.Utils.Exchange.Objects
{
    /// <summary>
    /// A computer of the directory an Exchange server runs on: its name, DNS name and address.
    /// </summary>
    public class ADComputer
    {
        public string Name { get; set; }

        public string DnsHostName { get; set; }

        public string IpAddress { get; set; }
    }
}
