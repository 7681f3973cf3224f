using System.Collections.Generic;

namespace BRARENEX.Common.Provisioning.Dtos.DnsServer
{
    /// <summary>
    /// What BashFileHelper.BuildConfigurationFiles builds: the files of one server, for one zone
    /// (or the server's options file when ZoneName is empty), from the inputs under TempalteDir.
    /// </summary>
    public class BuildConfigFilesRequestDto
    {
        /// <summary>
        /// Name of the DNS server the files are for, i.e. ns1.example.com
        /// </summary>
        public string ServerName { get; set; }

        /// <summary>
        /// The ConfigTypes names (bind, pdns) to build a file for.
        /// </summary>
        public List<string> ConfigTypes { get; set; }

        public string ZoneName { get; set; }

        /// <summary>
        /// Folder, under the current directory, holding the input folder and the output folder.
        /// </summary>
        public string TempalteDir { get; set; }

        /// <summary>
        /// Folder, under TempalteDir, the built files are written to.
        /// </summary>
        public string OutputDir { get; set; }

        /// <summary>
        /// A template variable: TemplateVariable."name" on configType, value. Every {{name}} of the
        /// files of that config type becomes value.
        /// </summary>
        public string Setting { get; set; }
    }
}
