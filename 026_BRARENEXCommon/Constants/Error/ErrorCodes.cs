namespace BRARENEX.Common.Constants.Error
{
    /// <summary>
    /// The codes a panel call's result carries: Error for a refused or failed call, NonErrorCode (empty) for one that succeeded.
    /// </summary>
    public static class ErrorCodes
    {
        public const string Error = "Error";

        public const string NonErrorCode = "";
    }
}
