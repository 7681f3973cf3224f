namespace BRARENEX.Workflow.Apis.Constants
{
    /// <summary>
    /// The kinds of exception a fault names (FaultExceptionData.Type).
    /// </summary>
    public static class ExceptionTypes
    {
        public const string InvalidOperationException = "InvalidOperationException";
    }
}
