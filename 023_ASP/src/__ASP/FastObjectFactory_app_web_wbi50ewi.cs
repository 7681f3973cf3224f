namespace __ASP {
    using System.Diagnostics.CodeAnalysis;
    
    
    /// <summary>
    ///Helper class that creates instance of type 'ASP._Page_Views_ServerRoles_MailServerRoleSettings_cshtml'.
    ///Created since the type is internal/private and requires CreateInstance for building the object.
    ///</summary>
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    internal class FastObjectFactory_app_web_wbi50ewi {
        
        /// <summary>
        /// A private constructor keeps this holder of static factory methods from being
        /// instantiated.
        /// </summary>
        private FastObjectFactory_app_web_wbi50ewi() {
        }
        
        /// <summary>
        ///Helper method that creates instance of type 'ASP._Page_Views_ServerRoles_MailServerRoleSettings_cshtml'. 
        ///</summary>
        private static object Create_ASP__Page_Views_ServerRoles_MailServerRoleSettings_cshtml() {
            // Returns the page as object so callers can build it without naming the type, which is
            // internal to the compiled views assembly.
            return new ASP._Page_Views_ServerRoles_MailServerRoleSettings_cshtml();
        }
        
        /// <summary>
        ///Helper method that creates instance of type 'ASP._Page_Views_ServerRoles_SharePointServerRoleSettings_cshtml'. 
        ///</summary>
        private static object Create_ASP__Page_Views_ServerRoles_SharePointServerRoleSettings_cshtml() {
            // Each factory method follows one pattern: a parameterless constructor, with the
            // result typed as object.
            return new ASP._Page_Views_ServerRoles_SharePointServerRoleSettings_cshtml();
        }
        
        /// <summary>
        ///Helper method that creates instance of type 'ASP._Page_Views_ServerRoles_IaasServerRoleSettings_cshtml'. 
        ///</summary>
        private static object Create_ASP__Page_Views_ServerRoles_IaasServerRoleSettings_cshtml() {
            return new ASP._Page_Views_ServerRoles_IaasServerRoleSettings_cshtml();
        }
        
        /// <summary>
        ///Helper method that creates instance of type 'ASP._Page_Views_ServerRoles_MySqlInstance_cshtml'. 
        ///</summary>
        private static object Create_ASP__Page_Views_ServerRoles_MySqlInstance_cshtml() {
            // MySQL and SQL Server instance views each get their own factory, so removing or
            // renaming one view file needs its matching method removed here too.
            return new ASP._Page_Views_ServerRoles_MySqlInstance_cshtml();
        }
        
        /// <summary>
        ///Helper method that creates instance of type 'ASP._Page_Views_ServerRoles_DatabaseServerRoleSettings_cshtml'. 
        ///</summary>
        private static object Create_ASP__Page_Views_ServerRoles_DatabaseServerRoleSettings_cshtml() {
            return new ASP._Page_Views_ServerRoles_DatabaseServerRoleSettings_cshtml();
        }
        
        /// <summary>
        ///Helper method that creates instance of type 'ASP._Page_Views_ServerRoles_WebServerRoleSettings_cshtml'. 
        ///</summary>
        private static object Create_ASP__Page_Views_ServerRoles_WebServerRoleSettings_cshtml() {
            return new ASP._Page_Views_ServerRoles_WebServerRoleSettings_cshtml();
        }
        
        /// <summary>
        ///Helper method that creates instance of type 'ASP._Page_Views_ServerRoles_AmazonServerRoleSettings_cshtml'. 
        ///</summary>
        private static object Create_ASP__Page_Views_ServerRoles_AmazonServerRoleSettings_cshtml() {
            return new ASP._Page_Views_ServerRoles_AmazonServerRoleSettings_cshtml();
        }
        
        /// <summary>
        ///Helper method that creates instance of type 'ASP._Page_Views_ServerRoles_SqlServerInstance_cshtml'. 
        ///</summary>
        private static object Create_ASP__Page_Views_ServerRoles_SqlServerInstance_cshtml() {
            // Builds the SQL Server instance form page shown below; its constructor takes no
            // arguments and does no work.
            return new ASP._Page_Views_ServerRoles_SqlServerInstance_cshtml();
        }
        
        /// <summary>
        ///Helper method that creates instance of type 'ASP._Page_Views_ServerRoles_DnsServerRoleSettings_cshtml'. 
        ///</summary>
        private static object Create_ASP__Page_Views_ServerRoles_DnsServerRoleSettings_cshtml() {
            return new ASP._Page_Views_ServerRoles_DnsServerRoleSettings_cshtml();
        }
        
        /// <summary>
        ///Helper method that creates instance of type 'ASP._Page_Views_ServerRoles_SkypeForBusinessRoleSettings_cshtml'. 
        ///</summary>
        private static object Create_ASP__Page_Views_ServerRoles_SkypeForBusinessRoleSettings_cshtml() {
            return new ASP._Page_Views_ServerRoles_SkypeForBusinessRoleSettings_cshtml();
        }
        
        /// <summary>
        ///Helper method that creates instance of type 'ASP._Page_Views_ServerRoles_ActiveDirectoryRoleSettings_cshtml'. 
        ///</summary>
        private static object Create_ASP__Page_Views_ServerRoles_ActiveDirectoryRoleSettings_cshtml() {
            return new ASP._Page_Views_ServerRoles_ActiveDirectoryRoleSettings_cshtml();
        }
        
        /// <summary>
        ///Helper method that creates instance of type 'ASP._Page_Views_ServerRoles_Office365RoleSettings_cshtml'. 
        ///</summary>
        private static object Create_ASP__Page_Views_ServerRoles_Office365RoleSettings_cshtml() {
            return new ASP._Page_Views_ServerRoles_Office365RoleSettings_cshtml();
        }
        
        /// <summary>
        ///Helper method that creates instance of type 'ASP._Page_Views_ServerRoles_VirtualizationServerRoleSettings_cshtml'. 
        ///</summary>
        private static object Create_ASP__Page_Views_ServerRoles_VirtualizationServerRoleSettings_cshtml() {
            return new ASP._Page_Views_ServerRoles_VirtualizationServerRoleSettings_cshtml();
        }
        
        /// <summary>
        ///Helper method that creates instance of type 'ASP._Page_Views_ServerRoles_ExchangeServerRoleSettings_cshtml'. 
        ///</summary>
        private static object Create_ASP__Page_Views_ServerRoles_ExchangeServerRoleSettings_cshtml() {
            // Every method is private and static, so they can only be reached by reflection or
            // from inside this class.
            return new ASP._Page_Views_ServerRoles_ExchangeServerRoleSettings_cshtml();
        }
    }
}
