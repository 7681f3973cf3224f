/*
 * Holds the editable settings of one website: its identity, server details, anonymous account,
 * virtual directory, default documents, redirect options and a set of permission and
 * authentication flags. Every property passes straight through to its own private field, with no
 * checks, conversions or links between members, so setting one value never changes another. Only
 * WebsiteName and VirDirectoryRootPath carry a validation attribute; the others accept whatever
 * they are given, including null or empty.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Website
{
    public class CommonWebsitePropertiesModel  : TemplateModel
    {
        /// <summary>
        /// Stays 0 until set; nothing in this class tells an unsaved website apart from one whose
        /// id really is 0.
        /// </summary>
        private int websiteId;

        public int WebsiteId
        {
            get => websiteId;
            set => websiteId = value;
        }

        private string websiteName;

        /// <summary>
        /// The two string arguments go to the custom attribute unchanged; this rule and the one on
        /// VirDirectoryRootPath pass different first arguments, so the two required checks are
        /// configured separately.
        /// </summary>
        [LocalizedRequired("add-website", "JS3")]
        public string WebsiteName
        {
            get => websiteName;
            set => websiteName = value;
        }

        private string serverType;

        public string ServerType
        {
            get => serverType;
            set => serverType = value;
        }

        private string serverIp;

        public string ServerIp
        {
            get => serverIp;
            set => serverIp = value;
        }

        private string anonymousUser;

        public string AnonymousUser
        {
            get => anonymousUser;
            set => anonymousUser = value;
        }

        private string anonymousUserPass;

        public string AnonymousUserPass
        {
            get => anonymousUserPass;
            set => anonymousUserPass = value;
        }

        private string virtualDirectoryName;

        public string VirtualDirectoryName
        {
            get => virtualDirectoryName;
            set => virtualDirectoryName = value;
        }

        /// <summary>
        /// Kept as one string; if it lists several documents, any splitting into names happens in
        /// the code that reads it.
        /// </summary>
        private string defaultDocuments;

        public string DefaultDocuments
        {
            get => defaultDocuments;
            set => defaultDocuments = value;
        }

        private string applicationPoolName;

        public string ApplicationPoolName
        {
            get => applicationPoolName;
            set => applicationPoolName = value;
        }

        private string virDirectoryRootPath;

        [LocalizedRequired("website-dashboard", "JS7")]
        public string VirDirectoryRootPath
        {
            get => virDirectoryRootPath;
            set => virDirectoryRootPath = value;
        }

        private string httpRedirect;

        public string HttpRedirect
        {
            get => httpRedirect;
            set => httpRedirect = value;
        }

        /// <summary>
        /// Each ...Update flag is a separate bool from the setting it is named after
        /// (DirectoryBrowsing, DefaultDocuments, AllowAnonymous, IntegratedAuthentication); no
        /// member here sets or reads a pair together, so keeping a pair consistent is left to
        /// callers.
        /// </summary>
        private bool directoryBrowsingUpdate;

        public bool DirectoryBrowsingUpdate
        {
            get => directoryBrowsingUpdate;
            set => directoryBrowsingUpdate = value;
        }

        private bool directoryBrowsing;

        public bool DirectoryBrowsing
        {
            get => directoryBrowsing;
            set => directoryBrowsing = value;
        }

        private bool readPermission;

        public bool ReadPermission
        {
            get => readPermission;
            set => readPermission = value;
        }

        private bool handlerReadPermission;

        public bool HandlerReadPermission
        {
            get => handlerReadPermission;
            set => handlerReadPermission = value;
        }

        private bool writePermission;

        public bool WritePermission
        {
            get => writePermission;
            set => writePermission = value;
        }

        private bool dirBrowsingPermission;

        public bool DirBrowsingPermission
        {
            get => dirBrowsingPermission;
            set => dirBrowsingPermission = value;
        }

        private bool scriptPermission;

        public bool ScriptPermission
        {
            get => scriptPermission;
            set => scriptPermission = value;
        }

        /// <summary>
        /// ExecPermission and the string ExecutePermissions below are stored independently;
        /// changing one leaves the other as it was.
        /// </summary>
        private bool execPermission;

        public bool ExecPermission
        {
            get => execPermission;
            set => execPermission = value;
        }

        private string executePermissions;

        public string ExecutePermissions
        {
            get => executePermissions;
            set => executePermissions = value;
        }

        /// <summary>
        /// Like every bool in this class, the three redirect flags are false until something sets
        /// them.
        /// </summary>
        private bool redirectExactUrl;

        public bool RedirectExactUrl
        {
            get => redirectExactUrl;
            set => redirectExactUrl = value;
        }

        private bool redirectChildOnly;

        public bool RedirectChildOnly
        {
            get => redirectChildOnly;
            set => redirectChildOnly = value;
        }

        private bool redirectPermanent;

        public bool RedirectPermanent
        {
            get => redirectPermanent;
            set => redirectPermanent = value;
        }

        private bool defaultDocUpdate;

        public bool DefaultDocUpdate
        {
            get => defaultDocUpdate;
            set => defaultDocUpdate = value;
        }

        private bool allowAnonymous;

        public bool AllowAnonymous
        {
            get => allowAnonymous;
            set => allowAnonymous = value;
        }

        private bool anonymousUpdate;

        public bool AnonymousUpdate
        {
            get => anonymousUpdate;
            set => anonymousUpdate = value;
        }

        private bool integratedAuthenticationUpdate;

        public bool IntegratedAuthenticationUpdate
        {
            get => integratedAuthenticationUpdate;
            set => integratedAuthenticationUpdate = value;
        }

        private bool integratedAuthentication;

        public bool IntegratedAuthentication
        {
            get => integratedAuthentication;
            set => integratedAuthentication = value;
        }

        /// <summary>
        /// Left unset, this holds default(DateTime), which is DateTime.MinValue; this class never
        /// fills in a time on its own.
        /// </summary>
        private DateTime dateAdded;

        public DateTime DateAdded
        {
            get => dateAdded;
            set => dateAdded = value;
        }
    }
}
