namespace BRARENEX.Web.Models.License
{
    /// <summary>
    /// The server a licence is for: its id, name and address, and the port the panel answers on
    /// there (given on activation).
    /// </summary>
    public class LicenseServerModel
    {
        public int Id { get; set; }
        public string SystemName { get; set; }
        public string ServerIp { get; set; }
        public int? Port { get; set; }
    }
}
