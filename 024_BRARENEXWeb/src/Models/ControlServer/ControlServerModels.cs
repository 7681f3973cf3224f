/*
 * View models for control server screens: a single control server's details with required-field
 * validation, a paged list of those records, a paged search and filter request, and a credentials
 * change form. Validation messages come from LocalizedRequired and EqualTo attributes, each
 * pointing at a "control-server" message key. Apart from ServerDisplayName, the classes hold only
 * auto-properties, so callers fill and read every value.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;
namespace BRARENEX.Web.Models.ControlServer
{
    public class ControlServerModel : TemplateModel
    {
        /// <summary>
        /// UserName, ControlServerIP and Url are the only properties here with validation
        /// attributes, each with its own message key.
        /// </summary>
        [LocalizedRequired("control-server", "JS5")]
        public string UserName { get; set; }

        public int ServerId { get; set; }

        public int ControlServerId { get; set; }

        public string ControlServerName { get; set; }

        public string SystemName { get; set; }

        public string FriendlyName { get; set; }

        [LocalizedRequired("control-server", "JS8")]
        public string ControlServerIP { get; set; }

        public string DomainName { get; set; }

        [LocalizedRequired("control-server", "JS6")]
        public string Url { get; set; }

        public int UserId { get; set; }

        public bool ForAllProvisioningServers { get; set; }

        public bool IsAnyServerConfigured { get; set; }
        
        public bool IsAllProvisioningServerConfigured { get; set; }

        public bool IsGeneral { get; set; }

        public bool IsHidden { get; set; }

        public int ApiUserId { get; set; }

        public IList<int> ServersList { get; set; }

        public int ProvisioningServerId { get; set; }

        public string ProvisioningServerIp { get; set; }

        public string ProvisioningServerName { get; set; }

        public string ManageServerDisplayName { get; set; }

        public string TaskName { get; set; }

        public bool TaskStatus { get; set; }

        public DateTime StartTime { get; set; }

        public string Interval { get; set; }

        public bool NewTaskStatus { get; set; }

        /// <summary>
        /// Joins SystemName and FriendlyName with an underscore. For example, "web" and "main" give
        /// "web_main". C# concatenation treats null as empty, so two null parts give "_".
        /// </summary>
        public string ServerDisplayName
        {
            get
            {
                return SystemName + @"_" + FriendlyName;
            }
        }
    }

    /// <summary>
    /// Nothing ties TotalRecords to ControlServers.Count, so callers must set both.
    /// </summary>
    public class ControlServersModel : PaginationModel
    {
        public IList<ControlServerModel> ControlServers { get; set; }

        public int TotalRecords { get; set; }
    }

    public class ControlServerSearchModel : PaginationModel
    {
        public string Flag { get; set; }

        public int ControlServerId { get; set; }
        
        public int ServerId { get; set; }

        #region The list's row

        public string ServerName { get; set; }
        public string ServerIP { get; set; }
        /// <summary>
        /// Active is a non-nullable bool, so it is false whenever no value is bound.
        /// </summary>
        public bool Active { get; set; }
        public string UserName { get; set; }
        public string NETBIOSName { get; set; }
        public string Description { get; set; }

        #endregion

    }

    /// <summary>
    /// Carries only the credential fields to change, keyed by UserId and ControlServerId.
    /// </summary>
    public class ControlServerCredentialsUpdateModel : TemplateModel
    {
        public int UserId { get; set; }
        
        public int ControlServerId { get; set; }

        /// <summary>
        /// The account the control server is reached with.
        /// </summary>
        public string UserName { get; set; }
        
        public string FriendlyName { get; set; }
        
        public string DomainName { get; set; }
        
        /// <summary>
        /// The "Password" UI hint selects a password editor template.
        /// </summary>
        [LocalizedRequired("control-server", "JS1")]
        [UIHint("Password")]
        public string Password { get; set; }

        /// <summary>
        /// ConfirmPassword is checked against the Password property by EqualTo and is also required
        /// on its own.
        /// </summary>
        [EqualTo("Password", "control-server", "JS3")]
        [UIHint("Password")]
        [LocalizedRequired("control-server", "JS2")]
        public string ConfirmPassword { get; set; }
    }
}
