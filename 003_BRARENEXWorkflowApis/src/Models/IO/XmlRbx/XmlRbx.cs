namespace BRARENEX.Workflow.Apis.Models.IO.XmlRbx
{
    /// <summary>
    /// The shared settings file a web server's backup holds (read by IOTransaction.GetOldWebspacePath):
    /// the webspace the server's websites were kept in.
    /// </summary>
    public class USASShared
    {
        public Webspace Webspace { get; set; }
    }

    /// <summary>
    /// The webspace of the backup's settings: its folder ({0} where each website's name goes).
    /// </summary>
    public class Webspace
    {
        public string WebFolder { get; set; }
    }

    /// <summary>
    /// The archives of a webspace backup, one per kind of content (IOTransaction.GetRbxXmlData).
    /// </summary>
    public class WebspaceDump
    {
        public string Jsp { get; set; }
        public string Springboot { get; set; }
        public string Ssl { get; set; }
        public string Vhost { get; set; }
        public string Web { get; set; }
    }

    /// <summary>
    /// The blank archives of a webspace backup, one per kind of content.
    /// </summary>
    public class WebspaceBlank
    {
        public string Jsp { get; set; }
        public string Springboot { get; set; }
        public string Ssl { get; set; }
        public string Vhost { get; set; }
        public string Web { get; set; }
    }
}
