namespace BRARENEX.Workflow.Apis.Providers.WinRmProvider
{
    /// <summary>
    /// The arguments of a script run on a server: the server, the instance and database it works
    /// on, the administrator it runs as, and the files it reads or writes.
    /// </summary>
    public class WinRmInputDto
    {
        public int ServerId { get; set; }
        public string InstanceName { get; set; }
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string DatabasePath { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public double MaxMdfSize { get; set; }
        public double MaxLdfSize { get; set; }
        public string SourcePath { get; set; }
        public string TargetPath { get; set; }
    }
}
