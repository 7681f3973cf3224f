using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Web;
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Attributes.Validation;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Servers
{
    public class DiskListDto
    {
        public IList<DiskDto> Disk { get; set; }
        public int TotalRecords { get; set; }
    }
    /// <summary>
    /// TotalRecords is kept separately from the list, so it can count all matching records rather
    /// than only those in this page.
    /// </summary>
    public class DefaultServerBindingsDto: StatusDto
    {
        public IList<DefaultServerBindingDto> defaultBindings { get; set; }
        public int TotalRecords { get; set; }
    } 
    
    public class DefaultServerBindingDto: StatusDto
    {
        /// <summary>
        /// The server bound (LoggingTransaction's endpoint context).
        /// </summary>
        public int ServerId { get; set; }
        public string BindingName { get; set; }
        public string Protocol { get; set; }
        public string Endpoint { get; set; }
        public string Port { get; set; }
        public int RoleId { get; set; }
        public string BindingToken { get; set; }
        public string ServerIp { get; set; }
    }
    public class ServersDto: StatusDto
    {
        public IList<ServerDto> Servers { get; set; }
        public int TotalRecords { get; set; }
    }
    public partial class ServerDto : StatusDto
    {
        public int ServerId { get; set; }
        [Required]
        public string SystemName { get; set; }
        [Required]
        public string DisplayName { get; set; }
        /// <summary>
        /// Platform is required only when ServerIp is not equal to the empty string, so a server
        /// with an IP must state its platform.
        /// </summary>
        [RequiredIf("ServerIp", Operator.NotEqualTo, "")]
        public string Platform { get; set; }
        public string ServerIp { get; set; }
        public string Providers { get; set; }
        public string Status { get; set; }
        public string BuildNumber { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Marked for encryption, so the password is not meant to be stored or passed on in plain
        /// text.
        /// </summary>
        [Encrypt]
        public string UserPassword { get; set; }
        public bool IsPrimary { get; set; }
        /// <summary>
        /// Members marked IgnoreDataMember are left out by data contract serialization, so
        /// Protocol, Endpoint, Port, ApiUserId and IsRemote are for server-side use and are not
        /// round-tripped to clients.
        /// </summary>
        [IgnoreDataMember]
        public string Protocol { get; set; }
        [IgnoreDataMember]
        public string Endpoint { get; set; }
        [IgnoreDataMember]
        public string Port { get; set; }
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
        public int ServerRoleId { get; set; }
        public int RoleId { get; set; }
        /// <summary>
        /// Held as an int rather than a bool.
        /// </summary>
        public int IsRentalLicense { get; set; }
        [IgnoreDataMember]
        public bool IsRemote { get; set; }

        //Licence
        public DateTime? ReleaseDate { get; set; }
        public string SupportPlanDate { get; set; }
        public string Guid { get; set; }
        public string LicenseStatus { get; set; }
        public int UsedQuantity { get; set; }
        public bool OnPremises {get;set;}
        public int? OrganizationId { get; set; }

        //Backup
        public string RbxBackupFrequency { get; set; }
        public DateTime? RbxLastBackupTime { get; set; }
        public string RbxLastBackupStatus { get; set; }
        public string RbxRestoreStatus { get; set; }
        /// <summary>
        /// Progress of the current backup or restore operation, as a percentage.
        /// </summary>
        public int RbxOperationPercentage { get; set; }
        public DateTime? RbxRestoreTime { get; set; }

        /// <summary>
        /// The server's bindings: the role services it offers, by binding name.
        /// </summary>
        public IList<ServerBindingDto> Bindings { get; set; }

        /// <summary>
        /// The roles the server holds, and the roles of the catalogue it does not hold.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public IList<BRARENEX.Workflow.Apis.Models.ServerRoles.ServerRoleDto> ServerRoles { get; set; }

        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public IList<BRARENEX.Workflow.Apis.Models.ServerRoles.ServerRoleDto> UnManagedCustomerRoles { get; set; }

        //Load balancing: one role of the server, its capacity and what is placed on it
        public string serverRole { get; set; }
        public string providerName { get; set; }
        /// <summary>
        /// The role's capacity (0: no limit) and the websites and virtual machines placed on it.
        /// </summary>
        public int spaceToOccupy { get; set; }
        public int spaceTaken { get; set; }
        public bool hasAvailableSpace { get; set; }
        /// <summary>
        /// The customer has other resources (websites, virtual machines) on this server.
        /// </summary>
        public bool hasOtherSectionsOfProfile { get; set; }
        public int iaaSTemplateTypesId { get; set; }
        public string iaaSVmUniqueId { get; set; }

        //Host messages: the server's name and type (the role it holds), the events counted for it by severity
        //with the error log's newest row of each, and its slide multiplier ("-" when it has none)
        public string Server { get; set; }
        public int? ServerTypeId { get; set; }
        public int Exception { get; set; }
        public int Error { get; set; }
        public int Warning { get; set; }
        public int ExceptionRowId { get; set; }
        public int ErrorRowId { get; set; }
        public int WarningRowId { get; set; }
        public string SlideMultiplier { get; set; }
    }
}
