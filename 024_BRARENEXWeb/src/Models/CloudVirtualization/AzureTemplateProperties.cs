/*
 * Holds six unvalidated, settable strings that describe a template image and its region, for other
 * models to nest as a single value.
 */
namespace BRARENEX.Web.Models.CloudVirtualization
{
    
    public class AzureTemplateProperties
    {
        
        
        
        
        
        public string Publisher { get; set; }
        
        
        
        
        public string Offer { get; set; }
        
        
        
        
        /// <summary>
        /// A single string despite the plural name; nothing here splits it.
        /// </summary>
        public string Skus { get; set; }

        
        
        
        public string Version { get; set; }

        
        
        
        public string OsType { get; set; }

        
        
        
        public string Region { get; set; }
    }
}
