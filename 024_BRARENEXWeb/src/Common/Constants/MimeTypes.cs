namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Content types of the panel's own answers.
    /// </summary>
    public static class MimeTypes
    {
        public const string ApplicationJson = "application/json";
        public const string TextPlain = "text/plain";
        public const string RdpFile = "application/x-rdp";
        public const string ExeFile = "application/octet-stream";
    }
}
