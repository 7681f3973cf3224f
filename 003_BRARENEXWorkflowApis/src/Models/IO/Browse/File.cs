namespace BRARENEX.Workflow.Apis.Models.IO.Browse
{
    /// <summary>
    /// A drive, folder or file of a server as the browse lists it.
    /// </summary>
    public class File
    {
        public string Name { get; set; }
        public bool IsDir { get; set; }
        public string Path { get; set; }
    }
}
