namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// The clouds a cloud virtual machine runs in (its provider name).
    /// </summary>
    public static class CVmTypes
    {
        public const string Amazon = "Amazon";
        public const string Azure = "Azure";
    }
}
