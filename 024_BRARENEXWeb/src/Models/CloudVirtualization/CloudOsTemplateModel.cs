/*
 * Extends TemplateModel with the ids, display text, owner details and nested settings of one cloud
 * OS template. It is a mutable property bag with no logic or validation of its own.
 */
namespace BRARENEX.Web.Models.CloudVirtualization
{
    using BRARENEX.Web.Models.Shared;
    using System.Web.Mvc;

    
    public class CloudOsTemplateModel : TemplateModel
    {
        
        
        public int CloudOsTemplateId { get; set; }
        
        
        public string DisplayName { get; set; }
        
        
        public int ServerRoleId { get; set; }
        
        
        public string IaasRefId { get; set; }
        
        
        public string ServerName { get; set; }
        
        
        public int ServerId { get; set; }
        
        
        public string ProviderName { get; set; }
        
        
        /// <summary>
        /// Kept as a string rather than a number, so parsing or formatting the count is left to the
        /// code that fills or reads it.
        /// </summary>
        public string UsageCount { get; set; }
        
        
        public int TemplateSize { get; set; }

        /// <summary>
        /// The Azure region the image is taken in.
        /// </summary>
        public string Location { get; set; }
        
        
        /// <summary>
        /// Reference-typed members such as this one stay null until assigned.
        /// </summary>
        public CloudOSTemplateConfigsModel CloudOSTempConfig { get; set; }

        
        
        public string AdminName { get; set; }

        
        
        public int ProviderId { get; set; }

        
        
        public int RoleId { get; set; }
        
        
        public AzureTemplateProperties AzureTempProperties { get; set; }
        
        
        public bool KeyValueVerification { get; set; }
        
        
        
        public int ResourceComponentPropId { get; set; }
        
        
        
        public string BaseOsType { get; set; }
       
        
        
        public string BaseOsSystemName { get; set; }
        
        
        
        /// <summary>
        /// Set independently of BaseOsType and BaseOsSystemName; nothing here keeps them
        /// consistent.
        /// </summary>
        public bool IsWindows { get; set; }
        
        
        /// <summary>
        /// Options for an MVC drop-down, built outside this class and null until then.
        /// </summary>
        public SelectList AzureRegions { get; set; }
    }
}
