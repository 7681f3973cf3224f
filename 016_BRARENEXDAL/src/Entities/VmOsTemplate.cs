using System;
using System.ComponentModel.DataAnnotations.Schema;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Entities
{
    /// <summary>
    /// An operating-system template for virtual machines.
    /// </summary>
    public class VmOsTemplate : BusinessBaseObject
    {
        public int VmOsTemplateId { get; set; }

        /// <summary>
        /// The key under the name the OS templates transaction and its DTO use.
        /// </summary>
        [NotMapped]
        public int OsTemplateId { get { return VmOsTemplateId; } set { VmOsTemplateId = value; } }

        public string DisplayName { get; set; }
        public string BaseOsType { get; set; }
        public string BaseOsSystemName { get; set; }
        public string ServerName { get; set; }
        public string VhdPath { get; set; }
        public string OsAdminPassword { get; set; }
        public int ServerRoleId { get; set; }
        public int ResourceComponentPropId { get; set; }
        public string IaasRefId { get; set; }
        public int ServerId { get; set; }
        public string ProviderName { get; set; }
        public bool IsWindows { get; set; }
        public int TemplateSize { get; set; }
        public int GenerationType { get; set; }
        public string AdminName { get; set; }
        public string PublicNetworkName { get; set; }
        public string PrivateNetworkName { get; set; }
        public int RepositoryId { get; set; }
        public int ProviderId { get; set; }
        public bool Cache { get; set; }
        public bool IsDynamicMemoryEnabled { get; set; }
        public int StartUpRam { get; set; }
        public int MinimumRam { get; set; }
        public int RoleId { get; set; }
        public sbyte OsTemplateConfigurationState { get; set; }
        public byte SshEnabled { get; set; }
        public sbyte SshLoginDetails { get; set; }
        public byte ScriptsEnabled { get; set; }
        public byte PowerControlEnabled { get; set; }
        public byte ShutdownEnabled { get; set; }
        public byte PowerOffEnabled { get; set; }
        public byte ResizingSupported { get; set; }
        public byte PauseUnpauseResumeSupported { get; set; }
        public byte HibernateResumeSupported { get; set; }
        public byte LiveMigrationSupported { get; set; }
        public byte LiveBackupSupported { get; set; }
        public byte SecurityGroupSupported { get; set; }
        public byte NetworkSpeedAdjustable { get; set; }
        public byte NetworkSettingAdjustable { get; set; }
        public byte ConsoleSupported { get; set; }
        public string OsTemplateStatus { get; set; }
        public int AddedBy { get; set; }
        public int ModifiedBy { get; set; }
        public DateTime AddedDate { get; set; }
        public DateTime ModifiedDate { get; set; }
    }
}
