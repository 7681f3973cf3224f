namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// The states of an Amazon EC2 instance, upper-cased as the Amazon virtual machine code compares them.
    /// </summary>
    public static class AmazonVmStatus
    {
        public const string Pending = "PENDING";
        public const string Running = "RUNNING";
        public const string Stopping = "STOPPING";
        public const string Stopped = "STOPPED";
    }
}
