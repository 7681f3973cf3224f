using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using BRARENEX.Common.Provisioning.Dtos.DnsServer;

namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// Builds the configuration files a Linux DNS server is sent: the files saved for a zone under
    /// TempalteDir\input, or the server's named.conf.options, written to TempalteDir\OutputDir with
    /// the request's template variable filled in.
    /// </summary>
    public static class BashFileHelper
    {
        #region Class Variables

        /// <summary>
        /// Folder, under the template folder, holding the saved zone files.
        /// </summary>
        public const string InputDir = "input";

        /// <summary>
        /// The server's options file, built when the request names no zone.
        /// </summary>
        public const string OptionsFileName = "named.conf.options";

        private const string OptionsTemplate =
            "options {\n\tdirectory \"/var/cache/bind\";\n\tforwarders {\n\t\t{{forwarders}}\n\t};\n\tdnssec-validation auto;\n\tlisten-on-v6 { any; };\n};\n";

        private static readonly Regex _setting = new Regex("^TemplateVariable\\.\"(?<name>[^\"]+)\" on (?<type>[^,]+), (?<value>.*)$", RegexOptions.Singleline);

        private static readonly Regex _variable = new Regex("{{(?<name>[^{}]+)}}");

        #endregion

        /// <summary>
        /// Writes one output file per config type whose input was saved for the zone (or the options
        /// file when no zone is named) and answers the first one's path.
        /// </summary>
        public static BuildConfigFilesResponseDto BuildConfigurationFiles(BuildConfigFilesRequestDto request)
        {
            string templateDir = Path.Combine(Directory.GetCurrentDirectory(), request.TempalteDir);
            Directory.CreateDirectory(Path.Combine(templateDir, request.OutputDir));
            BuildConfigFilesResponseDto response = new BuildConfigFilesResponseDto();

            if (string.IsNullOrEmpty(request.ZoneName))
            {
                WriteOutput(request, response, OptionsFileName, ApplySetting(OptionsTemplate, ConfigTypes.bind.ToString(), request.Setting));
                return response;
            }

            foreach (string configType in request.ConfigTypes ?? new List<string>())
            {
                string fileName = Functions.ModifyTemplateFileName(request.ServerName + "." + configType, request.ZoneName);
                string inputFile = Path.Combine(templateDir, InputDir, fileName);
                if (File.Exists(inputFile))
                    WriteOutput(request, response, fileName, ApplySetting(File.ReadAllText(inputFile), configType, request.Setting));
            }
            return response;
        }

        private static void WriteOutput(BuildConfigFilesRequestDto request, BuildConfigFilesResponseDto response, string fileName, string text)
        {
            File.WriteAllText(Path.Combine(Directory.GetCurrentDirectory(), request.TempalteDir, request.OutputDir, fileName), text);
            if (response.FilePath == null)
                response.FilePath = request.TempalteDir + @"\" + request.OutputDir + @"\" + fileName;
        }

        /// <summary>
        /// Fills each {{name}} of text: with the setting's value when the setting names that variable
        /// on this config type, otherwise with nothing.
        /// </summary>
        private static string ApplySetting(string text, string configType, string setting)
        {
            Match match = _setting.Match(setting ?? string.Empty);
            return _variable.Replace(text, variable =>
                match.Success && match.Groups["type"].Value.Trim() == configType && match.Groups["name"].Value == variable.Groups["name"].Value
                    ? match.Groups["value"].Value
                    : string.Empty);
        }
    }
}
