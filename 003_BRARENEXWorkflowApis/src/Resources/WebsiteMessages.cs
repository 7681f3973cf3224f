namespace BRARENEX.Workflow.Apis.Resources
{
    /// <summary>
    /// Texts of the results the websites transaction returns (websites, their bindings, parked
    /// domains, virtual directories, SSL, custom errors and FTP users); {n} places are filled with
    /// string.Format.
    /// </summary>
    public static class WebsiteMessages
    {
        public const string WebsiteCreated = "The website was created.";

        public const string WebsiteUpdated = "The website was updated.";

        public const string WebsiteDeleted = "The website was deleted.";

        public const string WebsiteNotCreated = "The web server did not create the website.";

        public const string WebsiteNotFound = "The website was not found.";

        /// <summary>
        /// {0} is the application pool's name.
        /// </summary>
        public const string AppPoolNotFound = "The web server holds no application pool {0}.";

        /// <summary>
        /// {0} is the scripting type asked for.
        /// </summary>
        public const string ScriptingTypeUnknown = "The scripting type {0} is not one of dotnet, php, perl or coldfusion.";

        public const string WebsiteImported = "The website was imported.";

        /// <summary>
        /// {0} is the user name.
        /// </summary>
        public const string OwnerNotFound = "No user {0} was found.";

        /// <summary>
        /// {0} is the website's name.
        /// </summary>
        public const string WebsiteNotOnServer = "The web server holds no website {0}.";

        public const string WebsiteNameInvalid = "The name is not a valid host name (letters, digits and hyphens in labels separated by dots, such as example.com).";

        /// <summary>
        /// {0} is the host name.
        /// </summary>
        public const string WebsiteNameTaken = "The host name {0} is already in use. Please use a different name.";

        public const string WebsiteQuotaExceeded = "The plan allows no more websites.";

        /// <summary>
        /// {0} is the port.
        /// </summary>
        public const string BindingPortInvalid = "The port {0} is not a port a binding can use (1-65535).";

        /// <summary>
        /// {0} is the address.
        /// </summary>
        public const string BindingIpInvalid = "The address {0} is not an IPv4 address or *.";

        public const string WebServerNoAnswer = "The web server gave no answer.";

        public const string HostHeaderAdded = "The host header was added.";

        public const string HostHeaderDeleted = "The host header was deleted.";

        public const string ParkedDomainAdded = "The parked domain was added.";

        public const string ParkedDomainDeleted = "The parked domain was deleted.";

        public const string ParkedDomainNotFound = "The parked domain was not found.";

        public const string VirtualDirectoryNameInvalid = "The virtual directory name is empty or holds characters a folder name can't.";

        /// <summary>
        /// {0} is the virtual directory's name.
        /// </summary>
        public const string VirtualDirectoryExists = "The virtual directory {0} already exists.";

        public const string VirtualDirectoryNotFound = "The virtual directory {0} was not found.";

        public const string VirtualDirectoryAdded = "The virtual directory was added.";

        public const string VirtualDirectoryDeleted = "The virtual directory was deleted.";

        public const string CustomErrorCodeInvalid = "The HTTP error is not a code from 400 to 599.";

        /// <summary>
        /// {0} is the shared SSL folder's name.
        /// </summary>
        public const string SharedSslExists = "The website already has the shared SSL folder {0}.";

        public const string SharedSslAdded = "The shared SSL was added.";

        public const string SharedSslDeleted = "The shared SSL was deleted.";

        public const string FtpUserNameInvalid = "The FTP user name must have at least 3 letters, digits, dots, hyphens or underscores.";

        public const string FtpUserPasswordRequired = "The FTP user needs a password.";

        /// <summary>
        /// {0} is the user name.
        /// </summary>
        public const string FtpUserExists = "The FTP user {0} already exists.";

        public const string FtpUserNotCreated = "The FTP server did not create the user.";

        public const string FtpUserNotFound = "The FTP user was not found.";

        public const string FtpUserAdded = "The FTP user was added.";

        public const string FtpUserDeleted = "The FTP user was deleted.";

        public const string CsrNotCreated = "The web server did not make the certificate request.";

        public const string CronJobNotAdded = "The web server did not take the cron job.";

        /// <summary>
        /// {0} is the website name.
        /// </summary>
        public const string StatsNotEnabled = "Statistics are not enabled for {0}.";

        public const string SiteproNoAnswer = "The site builder gave no launch address.";
    }
}
