namespace BRARENEX.Workflow.Apis.Models.Website
{
    /// <summary>
    /// A website as a server backup maps it (RbxBackupTransaction): where its application is installed, its IIS
    /// site, its database and the configuration last saved for it (default document, .NET bridge, view-state keys).
    /// </summary>
    public partial class WebsiteDto
    {
        #region Backup

        public string Url { get; set; }
        public string ApplicationPath { get; set; }
        public string InstalledLocation { get; set; }
        public string IisIdentifier { get; set; }
        public bool IsVirtualSubDomain { get; set; }
        public int DatabaseId { get; set; }
        public string DefaultDocument { get; set; }
        public bool DotNetBridgeStatus { get; set; }
        public string ViewStateValidationKey { get; set; }
        public string ViewStateDecryptionKey { get; set; }

        #endregion
    }
}
