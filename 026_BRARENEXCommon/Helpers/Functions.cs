namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// Naming helpers of the configuration files built for Linux servers.
    /// </summary>
    public static class Functions
    {
        /// <summary>
        /// The file name a template gets for a zone: the zone name, a dot and the template's name
        /// (zone-one.example.ns1.example.com.bind); without a zone the template's name as it is.
        /// </summary>
        public static string ModifyTemplateFileName(string templateFileName, string zoneName)
        {
            return string.IsNullOrEmpty(zoneName) ? templateFileName : zoneName + "." + templateFileName;
        }
    }
}
