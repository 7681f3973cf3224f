namespace BRARENEX.Web
{
    /// <summary>
    /// The operating system of a managed server (its platform).
    /// </summary>
    public enum OperatingSystem
    {
        Windows,
        Linux
    }
}
