/*
 * Plain data models for configuring an Exchange server role and a BlackBerry server role, plus a
 * one-string primary server holder and a settings DTO. They hold no logic, and rules live only in
 * attributes: Required marks unconditional fields, RequiredIf ties a field to another property
 * named by string and a compared value, and Encrypt marks credential fields.
 */
using System.ComponentModel.DataAnnotations;
using BRARENEX.Workflow.Apis.Attributes;
using BRARENEX.Workflow.Apis.Attributes.Validation;

namespace BRARENEX.Workflow.Apis.Models.ServerRoles
{
    public class ExchangeServerRole
    {
        public string SelectedExchangeServerType { get; set; }

        public string SelectedBlackBerryServer { get; set; }
        /// <summary>
        /// Defaults to true, so an instance built without setting it reads as backup-only; that
        /// includes a deserialized payload that omits the field.
        /// </summary>
        public bool ActAsBackupServerOnly { get; set; }=true;

        /// <summary>
        /// Defaults to true, and the condition on SrvHostName below tests this property, so that
        /// condition holds unless a caller sets this to false.
        /// </summary>
        public bool SrvRecordEnabled { get; set; } = true;
        [RequiredIf("SrvRecordEnabled", Operator.EqualTo, true, "10000000")]
        public string SrvHostName { get; set; }

        public string MailMxIpAddress { get; set; }

        public string ClientAccessServer { get; set; }

        public string OwaAccessUrl { get; set; }

        /// <summary>
        /// Condition compares SelectedExchangeServerType with the exact string "exchange2010".
        /// </summary>
        [RequiredIf("SelectedExchangeServerType",Operator.EqualTo,"exchange2010")]
        public string PublicFolderServer { get; set; }

        public string DomainController { get; set; }

        /// <summary>
        /// The condition names ActiveDirectoryMode, declared further down, by string, so that
        /// string must follow any rename of the property.
        /// </summary>
        [RequiredIf("ActiveDirectoryMode",Operator.EqualTo,"Local")]
        public string RootOu { get; set; }

        public string HostName { get; set; }

        public string AdministratorLogin { get; set; }

        [Encrypt]
        public string AdministratorPassword { get; set; }
        public string DatabaseSelectionMode { get; set; }
        /// <summary>
        /// This is a free string. The conditions on RootOu, DomainAdministrator and DomainPassword
        /// test it against "Local" and "Remote", so any other value matches neither.
        /// </summary>
        public string ActiveDirectoryMode { get; set; }

        [RequiredIf("ActiveDirectoryMode", Operator.EqualTo, "Remote")]
        public string DomainAdministrator { get; set; }

        [RequiredIf("ActiveDirectoryMode", Operator.EqualTo, "Remote")]
        [Encrypt]
        public string DomainPassword { get; set; }

        public string SegregationAttribute { get; set; }

        public string ProxyServer { get; set; }



    }

    public class PrimaryServerList
    {
        public string PrimaryServer { get; set; }
    }

    public class BlackBerryServerRole
    {
        public string SelectedBlackBerryServerType { get; set; }

        public string SelectedExchangeServers { get; set; }

        public string AdminClientServerName { get; set; }

        [Required]
        public string AdminClientPath { get; set; }

        [Required]
        [Encrypt]
        public string AdminClientPassword { get; set; }

        /// <summary>
        /// Marked Encrypt but not Required, unlike AdminClientPassword.
        /// </summary>
        [Encrypt]
        public string ConfirmPassword { get; set; }

        public string AdminServiceServerName { get; set; }

        [Required]
        public string BlackBerryEnterpriseServerName { get; set; }

        [Required]
        public string UserName { get; set; }

        [Required]
        [Encrypt]
        public string UserPassword { get; set; }

        [Encrypt]
        public string ConfirmUserPassword { get; set; }

        public string AccountType { get; set; }
    }

    /// <summary>
    /// Adds four fields with the same names as ExchangeServerRole properties to the members
    /// inherited from Shared.StatusDto.
    /// </summary>
    public class ExchangeServerRoleSettingsDto: Shared.StatusDto
    {
        public string MailMxIpAddress { get; set; }

        public string OwaAccessUrl { get; set; }

        public string PublicFolderServer { get; set; }

        public string DatabaseSelectionMode { get; set; }

    }
}
