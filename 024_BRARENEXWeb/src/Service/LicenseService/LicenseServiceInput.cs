namespace BRARENEX.Service.LicenseService.Input
{
    /// <summary>
    /// The item (a server) a call is about, by its id.
    /// </summary>
    public class GetByIdInput
    {
        public int Id { get; set; }
    }

    /// <summary>
    /// A licence key to keep for a server, who set it and the contact address the form gives.
    /// </summary>
    public class SetKeyInput
    {
        public int ServerId { get; set; }
        public string Key { get; set; }
        public int CreatedByUserId { get; set; }
        public string EmailAddress { get; set; }
    }

    /// <summary>
    /// A server's licence key to activate, with the address, domain, port and hardware it is
    /// activated for.
    /// </summary>
    public class ActiveteLicenseInput
    {
        public int ServerId { get; set; }
        public string Ip { get; set; }
        public string Domain { get; set; }
        public int Port { get; set; }
        public string License { get; set; }
        public string CpuCode { get; set; }
        public string MacAddress { get; set; }
        public string EmailAddress { get; set; }
    }
}
