using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Skype
{
    /// <summary>
    /// Skype settings model
    /// </summary>
    public class SkypeSettingsModel : TemplateModel
    {
        /// <summary>
        /// All fields are plain strings with no validation attributes, so any value, including null
        /// or empty, is accepted here.
        /// </summary>
        private string _serverIp;
        private string _domainController;
        private string _adAdmin;
        /// <summary>
        /// The password is kept in memory as plain text and returned by the getter unchanged.
        /// </summary>
        private string _adPassword;
        private string _parentOU;
        private string _hostName;
        private string _adminUserName;
        /// <summary>
        /// Held as plain text like ADPassword; this model does not mask or transform it.
        /// </summary>
        private string _adminUserPassword;
        /// <summary>
        /// A single pool name string, unlike the pool lists in the other models.
        /// </summary>
        private string _userRegistrarPool;
        /// <summary>
        /// Free text with no check against a known set of role names.
        /// </summary>
        private string _skypeServerType;

        /// <summary>
        /// Skype server IP address
        /// </summary>
        public string ServerIp
        {
            get { return _serverIp; }
            set { _serverIp = value; }
        }

        /// <summary>
        /// Domain controller IP address
        /// </summary>
        public string DomainController
        {
            get { return _domainController; }
            set { _domainController = value; }
        }

        /// <summary>
        /// Active directory administrator login name
        /// </summary>
        public string ADAdmin
        {
            get { return _adAdmin; }
            set { _adAdmin = value; }
        }

        /// <summary>
        /// Active directory administrator login password
        /// </summary>
        public string ADPassword
        {
            get { return _adPassword; }
            set { _adPassword = value; }
        }

        /// <summary>
        /// Parent organiztional unit name
        /// </summary>
        public string ParentOU
        {
            get { return _parentOU; }
            set { _parentOU = value; }
        }

        /// <summary>
        /// Server host name
        /// </summary>
        public string HostName
        {
            get { return _hostName; }
            set { _hostName = value; }
        }

        /// <summary>
        /// Server administrator login name
        /// </summary>
        public string AdminUserName
        {
            get { return _adminUserName; }
            set { _adminUserName = value; }
        }

        /// <summary>
        /// Server login administrator password
        /// </summary>
        public string AdminUserPassword
        {
            get { return _adminUserPassword; }
            set { _adminUserPassword = value; }
        }

        /// <summary>
        /// User registrar pool on the server
        /// </summary>
        public string UserRegistrarPool
        {
            get { return _userRegistrarPool; }
            set { _userRegistrarPool = value; }
        }

        /// <summary>
        /// Skype server roles name
        /// </summary>
        public string SkypeServerType
        {
            get { return _skypeServerType; }
            set { _skypeServerType = value; }
        }
    }
}
