namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// How a mailbox setting is applied on the Exchange server (through Windows PowerShell).
    /// </summary>
    public enum ExchangeServerSources
    {
        WindowsPowershell = 1
    }
}
