namespace BRARENEX.Workflow.Apis.Models.AutoSignup
{
    /// <summary>
    /// The record of an installation of the auto sign-up portal: the website and database it is on, the server
    /// that sent it and the user's server it connects, the scripts it ran (and those that undo them, JSON) and
    /// how many seconds it took.
    /// </summary>
    public class AddAutoSignup
    {
        public int DatabaseId { get; set; }

        public int SenderServerId { get; set; }

        public int UserServerId { get; set; }

        public int WebsiteId { get; set; }

        public int TimeToInstall { get; set; }

        public string InstalledScripts { get; set; }

        public string UndoInstallScripts { get; set; }

        public bool IsActive { get; set; }

        public int? OwnerId { get; set; }

        /// <summary>
        /// An installation a user makes on a website of theirs is their own (self) setup.
        /// </summary>
        public bool? IsSelf { get; set; }

        public string VirDirName { get; set; }

        public string WebsiteName { get; set; }
    }
}
