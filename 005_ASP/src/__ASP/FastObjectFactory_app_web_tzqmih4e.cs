/*
 * Holds one private static method per resources view, each returning a new page instance typed as
 * object. The private constructor prevents any instance of the class itself, so the methods are
 * its only members that do anything.
 */
namespace __ASP {
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    internal class FastObjectFactory_app_web_tzqmih4e {
        
        /// <summary>
        /// Private and empty, so no code outside the class can create an instance.
        /// </summary>
        private FastObjectFactory_app_web_tzqmih4e() {
        }
        
        private static object Create_ASP__Page_Views_Resources_EditBaseOsType_cshtml() {
            return new ASP._Page_Views_Resources_EditBaseOsType_cshtml();
        }
        
        private static object Create_ASP__Page_Views_Resources_AddResource_cshtml() {
            return new ASP._Page_Views_Resources_AddResource_cshtml();
        }
        
        private static object Create_ASP__Page_Views_Resources_BaseOsTypes_cshtml() {
            return new ASP._Page_Views_Resources_BaseOsTypes_cshtml();
        }
        
        private static object Create_ASP__Page_Views_Resources_SellResources_cshtml() {
            return new ASP._Page_Views_Resources_SellResources_cshtml();
        }
        
        private static object Create_ASP__Page_Views_Resources_ListResources_cshtml() {
            return new ASP._Page_Views_Resources_ListResources_cshtml();
        }
        
        private static object Create_ASP__Page_Views_Resources_ListBaseOsTypes_cshtml() {
            return new ASP._Page_Views_Resources_ListBaseOsTypes_cshtml();
        }
        
        /// <summary>
        /// Returns the listing page defined above. Each call gives a fresh instance, so no page
        /// state is shared between calls.
        /// </summary>
        private static object Create_ASP__Page_Views_Resources_Index_cshtml() {
            return new ASP._Page_Views_Resources_Index_cshtml();
        }
    }
}
