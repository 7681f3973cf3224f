/*
 * Plain data carriers for SharePoint settings screens: server connection and Active Directory
 * settings, web applications and their assignment to users, and locales. Each property only reads
 * or writes its own value, with no checks, conversions or links between properties. Any agreement
 * between the ServerRoleId, UserId and SharePointWebApplicationId values across these models rests
 * with the code that fills them. List models wrap an IList of an item model and leave it null
 * until it is assigned. The web application row models derive from StatusModel, the settings and
 * most list models from TemplateModel, and the locale list from PaginationModel.
 */
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.SharePointSettingsModel
{
    /// <summary>
    /// One set of SharePoint server settings: the server type, host and admin login, the Active
    /// Directory controller, admin login and parent OU, and the web application and server IP. A
    /// new instance has null strings, a ServerRoleId of zero and WebRole true.
    /// </summary>
    public class SharePointSettingsModel : TemplateModel
    {       
        string _sharePointServerType;
        string _hostName;
        string _adminUserName;
        string _adminUserPassword;
        string _domainController;
        string _aDAdmin;
        string _aDAdminPassword;
        string _parentOU;
        /// <summary>
        /// Starts as true, so a model whose WebRole is never set reports the web role as on; every
        /// other field starts at its type's default.
        /// </summary>
        bool _webRole = true;
        string _webApplication;
        string _ServerIp;
        public string SharePointServerType
        {
            get { return _sharePointServerType; }
            set { _sharePointServerType = value; }
        }
        public string HostName
        {
            get { return _hostName; }
            set { _hostName = value; }
        }
        public string AdminUserName
        {
            get { return _adminUserName; }
            set { _adminUserName = value; }
        }
        /// <summary>
        /// Both passwords are stored and returned exactly as they are set, with no transformation
        /// in this model.
        /// </summary>
        public string AdminUserPassword
        {
            get { return _adminUserPassword; }
            set { _adminUserPassword = value; }
        }
        public string DomainController
        {
            get { return _domainController; }
            set { _domainController = value; }
        }
        public string ADAdmin
        {
            get { return _aDAdmin; }
            set { _aDAdmin = value; }
        }
        public string ADAdminPassword
        {
            get { return _aDAdminPassword; }
            set { _aDAdminPassword = value; }
        }
        public string ParentOU
        {
            get { return _parentOU; }
            set { _parentOU = value; }
        }
        public bool WebRole
        {
            get { return _webRole; }
            set { _webRole = value; }
        }
        public string WebApplication
        {
            get { return _webApplication; }
            set { _webApplication = value; }
        }
        public string ServerIp
        {
            get { return _ServerIp; }
            set { _ServerIp = value; }
        }

        /// <summary>
        /// The SharePoint server role the back end's sharepoint-server routes work on, and the web application whose
        /// connection is checked.
        /// </summary>
        public int ServerRoleId { get; set; }

        public string ApplicationName { get; set; }
    }
    /// <summary>
    /// One web application row: its URL and name, the server role and server it sits on, and
    /// whether it is assigned. IsAssigned is a plain flag set by whoever builds the row; nothing
    /// here derives it from the other values.
    /// </summary>
    public class SharePointWebApplicationModel : StatusModel
    {
        string _url;
        string _name;
        bool _isAssigned;
        int _serverRoleId;
        int _sharePointWebApplicationId;
        string _serverIp;
        string _serverName;
        
       
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public bool IsAssigned
        {
            get { return _isAssigned; }
            set { _isAssigned = value; }
        }

        public int ServerRoleId
        {
            get { return _serverRoleId; }
            set { _serverRoleId = value; }
        }
        public int SharePointWebApplicationId
        {
            get { return _sharePointWebApplicationId; }
            set { _sharePointWebApplicationId = value; }
        }

        public string ServerIp
        {
            get { return _serverIp; }
            set { _serverIp = value; }
        }

        public string ServerName
        {
            get { return _serverName; }
            set { _serverName = value; }
        }
    }
    /// <summary>
    /// The web applications for one user and server role, together with the user name the form
    /// posts back.
    /// </summary>
    public class SharePointWebApplicationListModel : TemplateModel
    {
        IList<SharePointWebApplicationModel> _sharePointWebApplications;
        int _userId;
        int _serverRoleId;

        string _userName;
        /// <summary>
        /// Leaves _sharePointWebApplications null, so code that reads the list must handle null as
        /// well as an empty list.
        /// </summary>
        public SharePointWebApplicationListModel()
        {

        }
        public IList<SharePointWebApplicationModel> SharePointWebApplications
        {
            get { return _sharePointWebApplications; }
            set { _sharePointWebApplications = value; }
        }
       
        public int UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        public int ServerRoleId
        {
            get { return _serverRoleId; }
            set { _serverRoleId = value; }
        }

        /// <summary>
        /// This is the only property in the file with a validation attribute, and it receives the
        /// two strings as they stand. A request without a user name therefore fails validation for
        /// this model alone.
        /// </summary>
        [LocalizedRequired("sharepoint-server", "JS12")]
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }
    }

    /// <summary>
    /// One user-to-web-application pairing, keyed by SharePointWebApplicationId, ServerRoleId and
    /// UserId, with the server details and an assignment flag. It carries the application's name
    /// but not its URL.
    /// </summary>
    public class SharePointUserWebApplicationModel : StatusModel
    {
        int _sharePointWebApplicationId;
        string _sharePointWebApplicationName;
        int _serverRoleId;
        int _userId;
        string _serverIp;
        string _serverName;
        bool _isAssigned;

        public int SharePointWebApplicationId
        {
            get { return _sharePointWebApplicationId; }
            set { _sharePointWebApplicationId = value; }
        }
        public string SharePointWebApplicationName
        {
            get { return _sharePointWebApplicationName; }
            set { _sharePointWebApplicationName = value; }
        }
        public int ServerRoleId
        {
            get { return _serverRoleId; }
            set { _serverRoleId = value; }
        }
        public int UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        public string ServerIp
        {
            get { return _serverIp; }
            set { _serverIp = value; }
        }

        public string ServerName
        {
            get { return _serverName; }
            set { _serverName = value; }
        }
        public bool IsAssigned
        {
            get { return _isAssigned; }
            set { _isAssigned = value; }
        }
    }
    public class SharePointUserWebApplicationListModel : TemplateModel
    {
        IList<SharePointUserWebApplicationModel> _sharePointUserWebApplications;
        int _totalRecords;
        /// <summary>
        /// Leaves _sharePointUserWebApplications null until it is set.
        /// </summary>
        public SharePointUserWebApplicationListModel()
        {

        }
        public IList<SharePointUserWebApplicationModel> SharePointUserWebApplications
        {
            get { return _sharePointUserWebApplications; }
            set { _sharePointUserWebApplications = value; }
        }
        /// <summary>
        /// Stored apart from the list, so it can hold a total that differs from the list's Count.
        /// For example, it could be 40 while the list holds only 10 rows.
        /// </summary>
        public int TotalRecords
        {
            get { return _totalRecords; }
            set { _totalRecords = value; }
        }


    }
    public class AssignSharePointWebApplicationModel : TemplateModel
    {
        int _userId;
        /// <summary>
        /// Uses the user-pairing row type rather than SharePointWebApplicationModel. Each entry
        /// therefore carries UserId and SharePointWebApplicationName instead of Url and Name.
        /// </summary>
        IList<SharePointUserWebApplicationModel> _sharePointWebApplications;
        public AssignSharePointWebApplicationModel()
        {

        }
        public IList<SharePointUserWebApplicationModel> SharePointWebApplications
        {
            get { return _sharePointWebApplications; }
            set { _sharePointWebApplications = value; }
        }
        public int UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        /// <summary>
        /// The user's organization, the SharePoint role and the user's SharePoint login the back end assigns them at.
        /// </summary>
        public int OrganizationId { get; set; }

        /// <summary>
        /// The role and login used together with OrganizationId; they are plain settable values
        /// with no defaults beyond zero and null.
        /// </summary>
        public int ServerRoleId { get; set; }

        public string UserName { get; set; }
    }

    /// <summary>
    /// One locale entry with a display name, a tag and an LCID. Unlike the other models, it has no
    /// base class.
    /// </summary>
    public class SharePointLocaleModel
    {
        private string _displayName;
        private string _tag;
        private string _lcid;

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        public string Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// Kept as a string, so any numeric use needs parsing by the caller, and a value that is
        /// not a number is not rejected here.
        /// </summary>
        public string Lcid
        {
            get { return _lcid; }
            set { _lcid = value; }
        }
    }

    /// <summary>
    /// The locale list, which takes its paging state from PaginationModel. The list itself stays
    /// null until it is assigned.
    /// </summary>
    public class SharePointLocaleListModel : PaginationModel
    {
        private IList<SharePointLocaleModel> _sharePointLocales;

        public SharePointLocaleListModel()
        {

        }

        public IList<SharePointLocaleModel> SharePointLocales
        {
            get { return _sharePointLocales; }
            set { _sharePointLocales = value; }
        }
    }
}
