/*
 * Describes one database for a form built on the shared template model: its owner, website, server
 * instance and role, file sizes, users and disk usage.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Attributes.Validation;
using Newtonsoft.Json;

namespace BRARENEX.Web.Models.Databases
{
    public class DatabaseModel : Shared.TemplateModel
    {
        public int DatabaseId { get; set; }
        public int OwnerId { get; set; }
        public string OwnerName { get; set; }
        
        /// <summary>
        /// The pattern accepts only word characters (letters, digits, underscore), so "shop_db1"
        /// matches while "shop-db" or "a/b" do not.
        /// </summary>
        [LocalizedRequired("database", "JS4")]
        [RegularExpressionIf(@"^[^/\W/]+$", "Provider", "mysql", "database", "JS16")]
        public string DatabaseName { get; set; }
        public string Provider { get; set; }
        public string DatabasePath { get; set; }
        public int WebsiteId { get; set; }

        [LocalizedRequired("database", "JS3")]
        public string WebsiteName { get; set; }
        
        [LocalizedRequired("database", "JS5")]
        public string InstanceName { get; set; }
        public int ServerRoleId { get; set; }
        public int DataFileSize { get; set; }
        public int LogFileSize { get; set; }
        public int CResourceId { get; set; }
        public int DatabaseUserId { get; set; }
        public string DisplayDatabaseType { get; }
        /// <summary>
        /// Defaults to true when a request or caller never sets it.
        /// </summary>
        public bool WebSiteDashBoard { get; set; } = true;
        public List<string> DatabaseUserList { get; set; }
        public decimal DiskSpaceUsage { get; set; }

        /// <summary>
        /// Json.NET leaves ServerName out of the serialized output when it is null, instead of
        /// writing it as null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ServerName { get; set; }
        public string DatabasePrefix { get; set; }
    }
}
