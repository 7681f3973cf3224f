namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    /// <summary>
    /// How an Exchange server is reached: the address of its agent and the Exchange administrator's
    /// login.
    /// </summary>
    public class ExchangeServerDetailsDto
    {
        public string ExchangeServerName { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
