using System;
using System.Collections.Generic;
using System.IO;

namespace BRARENEX.Web.Models.ServerRoles
{
    /// <summary>
    /// The failures a role's setup script reports; the name (underscores as spaces) is the message shown.
    /// </summary>
    public enum WindowsErrorType
    {
        Unknown_Error, Failed_to_execute_the_script, Failed_to_authenticate_using_given_credentials, Specified_domain_user_does_not_exist,
        FTP_Service_Not_Running_, FTP_Site_already_Exists_Please_specify_another_name_, FTP_site_does_not_exist_on_server,
        Failed_to_set_Anonymous_user_privileges, File_Folder_path_already_in_use_by_another_FTP_site__Use_another_path_,
        Host_file_property_exists_with_given_name, Specified_URL_Page_not_available_on_server, Specified_file_or_folder_not_available_on_server,
        Specified_domain_user_to_FTP_site_association_has_already_been_created, Server_port_value_is_already_specified_with_different_server_name,
        ADFS_Error_, AD_Public_Forder_already_created_Please_use_another_name_, Database_error_, Failed_to_configure_SSL_certificate,
        Failed_to_connect_ADFS_server_, Failed_to_create_administrator_logon_, Invalid_Auth_key, Failed_to_install_MS_CRM, Restart_Needed,
        Exchange_2010_pre_requisite_needed, Tiberius_pre_requisite_needed, Failed_to_install_Exchange_server_role_check_log_on_the_VM,
        Invalid_Exchange_server_role_selected
    }

    /// <summary>
    /// The labels of the role setup scripts, named "{OSType}_{label}.ps1".
    /// </summary>
    public static class RoleTypeLabel
    {
        public const string ActiveDirectory = "ActiveDirectory", ActiveDirectoryFederation = "ActiveDirectoryFederation", CDO = "CDO",
            CDOWorkGroup = "CDOWorkGroup", Crm = "Crm", Exchange = "Exchange", Exchange2010 = "Exchange2010", Ftp = "Ftp",
            FtpSiteExistsOnServer = "FtpSiteExistsOnServer", FtpUrlPageLoginRedirection = "FtpUrlPageLoginRedirection", FtpWorkGroup = "FtpWorkGroup",
            FtpWorkGroupSiteExistsOnServer = "FtpWorkGroupSiteExistsOnServer", FtpWorkGroupUrlPageLoginRedirection = "FtpWorkGroupUrlPageLoginRedirection",
            Lync2013DirectorServer = "Lync2013DirectorServer", Lync2013FrontEndServer = "Lync2013FrontEndServer", Part11 = "Part11",
            Part11WorkGroup = "Part11WorkGroup", SQLServer = "SQLServer", SharePoingEnterpriseSearchCenter = "SharePoingEnterpriseSearchCenter",
            SharePoingEnterpriseSearchCenterWorkgroup = "SharePoingEnterpriseSearchCenterWorkgroup", SharepointApplicationServer = "SharepointApplicationServer",
            SharepointApplicationServerWorkGroup = "SharepointApplicationServerWorkGroup", Tiberius = "Tiberius";
    }

    public static class OSType
    {
        public const string Windows = "Windows";
    }

    /// <summary>
    /// The server types a role form offers (its ServerType).
    /// </summary>
    public static class OperateSystem
    {
        public const string ADFS = "ADFS", Exchange2010 = "Exchange2010", Exchange2013 = "Exchange2013", LyncServer2013Director = "LyncServer2013Director",
            LyncServer2013FrontEnd = "LyncServer2013FrontEnd", MicrosoftADSE = "MicrosoftADSE", MicrosoftCDO = "MicrosoftCDO", MicrosoftCRM = "MicrosoftCRM",
            MicrosoftExchange = "MicrosoftExchange", MicrosoftFoundation = "MicrosoftFoundation", MicrosoftWebFront = "MicrosoftWebFront", Part11 = "Part11";
    }

    public static class WinWebApplicationTypeName
    {
        public const string All = "All", GisOnly = "GisOnly";
    }

    /// <summary>
    /// The database providers a role can use (its DbProvider).
    /// </summary>
    public class ProviderName
    {
        public const string Informix = "Informix", MSSSQLServer = "MSSQLServer", MySql = "MySql", Oracle = "Oracle";
    }

    public static class DatabaseProviderType
    {
        public const string CustomerOracle = "CustomerOracle";
    }

    public enum DatabaseErrorType
    {
        CreateConnectionFailed, OpenConnectionFailed, QueryFailed
    }

    public static class DatabaseErrorTypeExtensions
    {
        /// <summary>
        /// The code a connectivity check answers with for this failure.
        /// </summary>
        public static string GetValue(this DatabaseErrorType errorType)
        {
            return errorType.ToString();
        }
    }

    public enum FileTransferProtocol
    {
        Ftp, Smb
    }

    public enum UserManagementType
    {
        AddUser
    }

    public static class OperationTimeout
    {
        public const int TwentyMinutes = 20 * 60 * 1000;
    }

    public static class ApplicationConstants
    {
        public const string GisVersionFileName = "version.txt", WinVersionFileName = "version.txt", Unknown = "Unknown";
    }

    public static class AssemblyConstants
    {
        public const string HcWin = "HcWin", MsOnline = "MsOnline";
    }

    /// <summary>
    /// The outcome of a role save: success, the message code and what was saved.
    /// </summary>
    public class ActionOutput
    {
        public bool Success { get; set; }
        public string ErrorCode { get; set; }
        public object OutputList { get; set; }
        public object Value { get; set; }
        public UserModel UserModel { get; set; }
    }

    /// <summary>
    /// What TestControls/ResultMessage shows after a role save.
    /// </summary>
    public class ResultMessage
    {
        public bool Success { get; set; }
        public string ErrorCode { get; set; }
        public bool CloseDialogue { get; set; }
        public bool HideMsg { get; set; }
    }

    /// <summary>
    /// One change made to a role (a database instance added or removed).
    /// </summary>
    public class ConfigAction
    {
        public DateTime ActionDateTime { get; set; }
        public string Action { get; set; }
        public string ActionItem { get; set; }
        public string Platform { get; set; }
        public int ServerRoleId { get; set; }
    }

    /// <summary>
    /// Keeps the history of the changes made to roles (in the panel's log).
    /// </summary>
    public static class ConfigActionManager
    {
        public static void SaveActionHistory(ConfigAction configAction, NLog.Logger log)
        {
            log.Info("{0} {1} {2} on server role {3} at {4:u}", configAction.Action, configAction.Platform, configAction.ActionItem, configAction.ServerRoleId, configAction.ActionDateTime);
        }
    }

    /// <summary>
    /// A database server instance added to a database role.
    /// </summary>
    public class AuroraDbServerModel
    {
        public int RoleId { get; set; }
        public int ServerId { get; set; }
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string Address { get; set; }
        public int Port { get; set; }
        public string AdminUserName { get; set; }
        public string AdminPassword { get; set; }
        public bool SqlServer { get; set; }
    }

    /// <summary>
    /// A role script to run on a server (by name, with its arguments, or as a command) and its answer.
    /// </summary>
    public class ServerScriptModel : Shared.StatusModel
    {
        public string ScriptName { get; set; }
        public string Script { get; set; }
        public string[] Arguments { get; set; }
        public int Timeout { get; set; }
        public string Result { get; set; }
        public IList<IISSite> Sites { get; set; }
    }

    /// <summary>
    /// A website on a server's IIS (its bindings as "ip:port:host") with the address its FTP site listens on.
    /// </summary>
    public class IISSite
    {
        public string SiteName { get; set; }
        public string FtpIpAddress { get; set; }
    }

    public class VirtualMachineConfigurationModel : Shared.StatusModel
    {
        public int ProjectConfigId { get; set; }
    }

    /// <summary>
    /// The domain user an FTP role is set up for (added or associated), with the workspace of the run.
    /// </summary>
    public class UserModel
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public int Type { get; set; }
        public string WorkSpacePath { get; set; }
    }

    /// <summary>
    /// The working folder of one run of a role script.
    /// </summary>
    public class Maintenance
    {
        public string WorkSpace { get; set; }
    }

    public static class MaintenanceAction
    {
        /// <summary>
        /// Makes a new working folder for a run on the server (App_Data/Workspaces/{serverId}_{time}).
        /// </summary>
        public static void CreateWorkspaceDirectoryAndFiles(ref Maintenance maintenance, int serverId)
        {
            maintenance.WorkSpace = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "Workspaces", serverId + "_" + DateTime.Now.ToString("yyyyMMddHHmmss"));
            Directory.CreateDirectory(maintenance.WorkSpace);
        }
    }

    public static class WebConfiguration
    {
        /// <summary>
        /// The folder of the panel's assemblies.
        /// </summary>
        public static string GetAssemblyPath()
        {
            return System.IO.Path.GetDirectoryName(typeof(WebConfiguration).Assembly.Location);
        }
    }

    public static class FileTransferManager
    {
        /// <summary>
        /// True when the file is there (a local or UNC path, as the panel host reaches it).
        /// </summary>
        public static bool CheckFileExists(string path, bool isUnc, FileTransferProtocol protocol, int timeout, bool isCloudServer)
        {
            return File.Exists(path);
        }
    }

    /// <summary>
    /// A database server instance a database role holds (its id in the server list, its role), or one found on the server.
    /// </summary>
    public class DatabaseServerInstance : Shared.StatusModel
    {
        public int ServerInfoId { get; set; }
        public int ServerRoleId { get; set; }
        public int RoleId { get; set; }
        public string ServerName { get; set; }
        public string IpAddress { get; set; }
        public int Port { get; set; }
        public string LinkedServerName { get; set; }
        public string SqlUserName { get; set; }
        public string Password { get; set; }
    }
}
