/*
 * Provides one private static method per PurchasedPlan view page, six in all, and each returns a
 * new instance typed as object. The private constructor and the CA1812 suppression show the class
 * exists only for these static creators. Warning 1591 is turned off for the file and restored at
 * its end.
 */
#pragma warning disable 1591

namespace __ASP
{
    
    
    /// <summary>
    /// FastObjectFactory_app_web_qs5v04zp
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA1812")]
    internal class FastObjectFactory_app_web_qs5v04zp
    {
        
        /// <summary>
        /// Private and empty, so no instance can be built from outside the class.
        /// </summary>
        private FastObjectFactory_app_web_qs5v04zp()
        {
        }
        
        /// <summary>
        /// The object return type means a caller has to cast the result back to the page type.
        /// </summary>
        private static object Create_ASP__Page_Views_PurchasedPlan_PurchaseAPlanIndex_cshtml()
        {
            return new global::ASP._Page_Views_PurchasedPlan_PurchaseAPlanIndex_cshtml();
        }
        
        private static object Create_ASP__Page_Views_PurchasedPlan_PurchasePlanDetails_cshtml()
        {
            return new global::ASP._Page_Views_PurchasedPlan_PurchasePlanDetails_cshtml();
        }
        
        private static object Create_ASP__Page_Views_PurchasedPlan_ListPurchasedPlans_cshtml()
        {
            return new global::ASP._Page_Views_PurchasedPlan_ListPurchasedPlans_cshtml();
        }
        
        private static object Create_ASP__Page_Views_PurchasedPlan_ListPurchaseAPlan_cshtml()
        {
            return new global::ASP._Page_Views_PurchasedPlan_ListPurchaseAPlan_cshtml();
        }
        
        private static object Create_ASP__Page_Views_PurchasedPlan_PurchaseAPlanDetails_cshtml()
        {
            return new global::ASP._Page_Views_PurchasedPlan_PurchaseAPlanDetails_cshtml();
        }
        
        /// <summary>
        /// Creates the page class defined in Index.cshtml.cs.
        /// </summary>
        private static object Create_ASP__Page_Views_PurchasedPlan_Index_cshtml()
        {
            return new global::ASP._Page_Views_PurchasedPlan_Index_cshtml();
        }
    }
}
#pragma warning restore 1591
