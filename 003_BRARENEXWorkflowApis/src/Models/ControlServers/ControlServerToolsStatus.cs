namespace BRARENEX.Workflow.Apis.Models.ControlServers
{
    /// <summary>
    /// The state of a tool (the PKI loader) that a control server's general operation runs: where it
    /// is, its command line for each step and how many records each step handled.
    /// </summary>
    public class ControlServerToolsStatus
    {
        public int Id { get; set; }
        public int ControlServerId { get; set; }
        public int ControlServersConfiguredOperationId { get; set; }
        public string OperationType { get; set; }
        public string AbsolutePath { get; set; }
        public bool PreventExecuting { get; set; }
        public int RecordsCountForGenerate { get; set; }
        public int RecordsCountForInject { get; set; }
        public int RecordsCountForSerialize { get; set; }
        public bool HasCommandLineArgumentsForGenerate { get; set; }
        public bool HasCommandLineArgumentsForInject { get; set; }
        public bool HasCommandLineArgumentsForSerialize { get; set; }
        public string CommandLineArgumentsForGenerate { get; set; }
        public string CommandLineArgumentsForInject { get; set; }
        public string CommandLineArgumentsForSerialize { get; set; }
        public long MainFunctionAddressInMemory { get; set; }
    }
}
