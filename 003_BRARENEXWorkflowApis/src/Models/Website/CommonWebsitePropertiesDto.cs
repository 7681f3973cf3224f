/*
 * Carries the shared settings of one website as a data object extending StatusDto: name and server
 * details, virtual directory and application pool, redirect, default document, authentication and
 * permission options. Every property is a bare get/set over its own private field, so the class
 * only holds state and imposes no logic or call order. Its behaviour comes from attributes:
 * DataAnnotations validation on WebsiteName, and Newtonsoft.Json settings that drop null values.
 * Nullable bool flags sit beside plain bool values, so a caller can tell an unsupplied flag from
 * an explicit false.
 */
namespace BRARENEX.Workflow.Apis.Models.Website
{
    using BRARENEX.Workflow.Apis.Attributes.Validation;
    using BRARENEX.Workflow.Apis.Models.Shared;
    using Newtonsoft.Json;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    public class CommonWebsitePropertiesDto : StatusDto
    {
        /// <summary>
        /// The setters store values as given with no checks, so a value assigned in code is not
        /// validated until a validator runs over the object.
        /// </summary>
        private string websiteName;
        private string serverType;
        private string serverIp;
        private string webserverConfigFile;
        private string anonymousUser;
        private string anonymousUserPass;
        private string virtualDirectoryName;
        private string defaultDocuments;
        private bool? applicationPoolUpdate;
        private string applicationPoolName;
        private string virDirectoryRootPath;
        private string httpRedirect;
        private bool permissionUpdate;
        private bool? directoryBrowsingUpdate;
        private bool? ipAddressUpdate;
        private string executePermissions;
        private bool scriptPermission;
        private bool execPermission;
        private bool directoryBrowsing;
        private bool dirBrowsingPermission;
        private bool readPermission;
        private bool handlerReadPermission;
        private bool writePermission;
        private bool redirectExactUrl;
        private bool redirectChildOnly;
        private bool redirectPermanent;
        private bool? defaultDocUpdate;
        private bool defaultDocEnabled;
        private bool? anonymousUpdate;
        private bool? integratedAuthenticationUpdate;
        private bool allowAnonymous;
        private bool integratedAuthentication;
        private bool? httpRedirectUpdate;

        /// <summary>
        /// Required fails validation for a null, empty or whitespace-only name; both attributes
        /// take effect only when model validation runs, never on assignment.
        /// </summary>
        [HcWebsite()]
        [Required()]
        public string WebsiteName
        {
            get { return this.websiteName; }
            set { this.websiteName = value; }
        }

        /// <summary>
        /// This property has no JsonProperty setting, unlike the optional strings below, so a null
        /// value is written out as null unless the serializer settings ignore nulls.
        /// </summary>
        public string ServerType
        {
            get { return this.serverType; }
            set { this.serverType = value; }
        }

        public string ServerIp
        {
            get { return this.serverIp; }
            set { this.serverIp = value; }
        }

        /// <summary>
        /// NullValueHandling.Ignore leaves this out of the JSON when it is null, and a null in
        /// incoming JSON is skipped rather than assigned.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string WebserverConfigFile
        {
            get { return this.webserverConfigFile; }
            set { this.webserverConfigFile = value; }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string AnonymousUser
        {
            get { return this.anonymousUser; }
            set { this.anonymousUser = value; }
        }

        /// <summary>
        /// Stored as a plain string; like the user name, it is dropped from output only when null,
        /// so a value that has been set is serialized.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string AnonymousUserPass
        {
            get { return this.anonymousUserPass; }
            set { this.anonymousUserPass = value; }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string VirtualDirectoryName
        {
            get { return this.virtualDirectoryName; }
            set { this.virtualDirectoryName = value; }
        }

        public string DefaultDocuments
        {
            get { return this.defaultDocuments; }
            set { this.defaultDocuments = value; }
        }

        /// <summary>
        /// Nullable, so null means the flag was not supplied; with Ignore, an unset flag is omitted
        /// from JSON rather than sent as false. The other nullable Update flags below follow the
        /// same pattern.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? ApplicationPoolUpdate
        {
            get { return this.applicationPoolUpdate; }
            set { this.applicationPoolUpdate = value; }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ApplicationPoolName
        {
            get { return this.applicationPoolName; }
            set { this.applicationPoolName = value; }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string VirDirectoryRootPath
        {
            get { return this.virDirectoryRootPath; }
            set { this.virDirectoryRootPath = value; }
        }

        public string HttpRedirect
        {
            get { return this.httpRedirect; }
            set { this.httpRedirect = value; }
        }

        /// <summary>
        /// This update flag is a plain bool, unlike the others, so it cannot be unset and defaults
        /// to false. Serializers that honour IgnoreDataMember skip it, so it is neither read from
        /// nor written to the payload.
        /// </summary>
        [IgnoreDataMember]
        public bool PermissionUpdate
        {
            get { return this.permissionUpdate; }
            set { this.permissionUpdate = value; }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? DirectoryBrowsingUpdate
        {
            get { return this.directoryBrowsingUpdate; }
            set { this.directoryBrowsingUpdate = value; }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? IpAddressUpdate
        {
            get { return this.ipAddressUpdate; }
            set { this.ipAddressUpdate = value; }
        }

        /// <summary>
        /// No code links this string to the ScriptPermission and ExecPermission bools; each is set
        /// and read on its own.
        /// </summary>
        public string ExecutePermissions
        {
            get { return this.executePermissions; }
            set { this.executePermissions = value; }
        }

        /// <summary>
        /// Non-nullable bools like this one are always serialized and default to false when absent
        /// from input, so an omitted value looks the same as false.
        /// </summary>
        public bool ScriptPermission
        {
            get { return this.scriptPermission; }
            set { this.scriptPermission = value; }
        }

        public bool ExecPermission
        {
            get { return this.execPermission; }
            set { this.execPermission = value; }
        }

        public bool DirectoryBrowsing
        {
            get { return this.directoryBrowsing; }
            set { this.directoryBrowsing = value; }
        }

        public bool DirBrowsingPermission
        {
            get { return this.dirBrowsingPermission; }
            set { this.dirBrowsingPermission = value; }
        }

        public bool ReadPermission
        {
            get { return this.readPermission; }
            set { this.readPermission = value; }
        }

        public bool HandlerReadPermission
        {
            get { return this.handlerReadPermission; }
            set { this.handlerReadPermission = value; }
        }

        public bool WritePermission
        {
            get { return this.writePermission; }
            set { this.writePermission = value; }
        }

        /// <summary>
        /// The redirect options are separate bools beside the HttpRedirect string, with no check
        /// tying them to a non-null target.
        /// </summary>
        public bool RedirectExactUrl
        {
            get { return this.redirectExactUrl; }
            set { this.redirectExactUrl = value; }
        }

        public bool RedirectChildOnly
        {
            get { return this.redirectChildOnly; }
            set { this.redirectChildOnly = value; }
        }

        public bool RedirectPermanent
        {
            get { return this.redirectPermanent; }
            set { this.redirectPermanent = value; }
        }

        /// <summary>
        /// Pairs with DefaultDocEnabled and DefaultDocuments: this flag can be absent while
        /// DefaultDocEnabled still arrives as false.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? DefaultDocUpdate
        {
            get { return this.defaultDocUpdate; }
            set { this.defaultDocUpdate = value; }
        }

        public bool DefaultDocEnabled
        {
            get { return this.defaultDocEnabled; }
            set { this.defaultDocEnabled = value; }
        }

        /// <summary>
        /// AllowAnonymous and IntegratedAuthentication below are plain values that can both be true
        /// at once, since nothing compares them.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? AnonymousUpdate
        {
            get { return this.anonymousUpdate; }
            set { this.anonymousUpdate = value; }
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? IntegratedAuthenticationUpdate
        {
            get { return this.integratedAuthenticationUpdate; }
            set { this.integratedAuthenticationUpdate = value; }
        }

        public bool AllowAnonymous
        {
            get { return this.allowAnonymous; }
            set { this.allowAnonymous = value; }
        }

        public bool IntegratedAuthentication
        {
            get { return this.integratedAuthentication; }
            set { this.integratedAuthentication = value; }
        }

        /// <summary>
        /// A null HttpRedirectUpdate is omitted from output, while HttpRedirect itself is written
        /// even when null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? HttpRedirectUpdate
        {
            get { return this.httpRedirectUpdate; }
            set { this.httpRedirectUpdate = value; }
        }
    }
}
