namespace BRARENEX.Workflow.Apis.Providers.WinRmProvider.Interfaces
{
    /// <summary>
    /// Runs the scripts of one server role on the role's servers.
    /// </summary>
    public interface IWinRmManager
    {
        WinRmOutputDto CallPowerShellScript(WinRmEnums.PowershellScript script, WinRmInputDto input);
    }
}
