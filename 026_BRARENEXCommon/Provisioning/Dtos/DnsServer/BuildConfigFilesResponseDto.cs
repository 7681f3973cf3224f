namespace BRARENEX.Common.Provisioning.Dtos.DnsServer
{
    /// <summary>
    /// The answer of BashFileHelper.BuildConfigurationFiles.
    /// </summary>
    public class BuildConfigFilesResponseDto
    {
        /// <summary>
        /// The first file built, as TempalteDir\OutputDir\FileName (relative to the current directory).
        /// </summary>
        public string FilePath { get; set; }
    }
}
