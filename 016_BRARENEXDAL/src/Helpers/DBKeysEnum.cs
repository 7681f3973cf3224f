using System.ComponentModel;

namespace BRARENEX.DAL.Helpers
{
    /// <summary>
    /// The procedures of the DALAgent repositories; each member's description is the procedure's name.
    /// </summary>
    public enum DBKeysEnum
    {
        [Description("ClusterConfigurationAddOrUpdate")]
        HCDALSPClusterConfigurationAddOrUpdate,

        [Description("ClusterConfigurationGet")]
        HCDALSPClusterConfigurationGet,

        [Description("ClusterConfigurationList")]
        HCDALSPClusterConfigurationList,

        [Description("ClusterConfigurationUpdateAsDeleted")]
        HCDALSpClusterConfigurationUpdateAsDeleted,

        [Description("ArchiveMailboxAddOrUpdate")]
        HCDALSpMSSQLArchiveMailboxAddOrUpdate,

        [Description("ArchiveMailboxDelete")]
        HCDALSpMSSQLArchiveMailboxDelete,

        [Description("ArchiveMailboxGet")]
        HCDALSpMSSQLArchiveMailboxGet,

        [Description("ArchiveMailboxList")]
        HCDALSpMSSQLArchiveMailboxList,

        [Description("RbxSettingsAddOrUpdate")]
        HCDALSpMSSQLRbxSettingsAddOrUpdate,

        [Description("RbxSettingsDelete")]
        HCDALSpMSSQLRbxSettingsDelete,

        [Description("RbxSettingsGet")]
        HCDALSpMSSQLRbxSettingsGet,

        [Description("RbxSettingsList")]
        HCDALSpMSSQLRbxSettingsList,

        [Description("RepositoryAddOrUpdate")]
        HCDALSpRepositoryAddOrUpdate,

        [Description("RepositoryDelete")]
        HCDALSpRepositoryDelete,

        [Description("RepositoryGet")]
        HCDALSpRepositoryGet,

        [Description("RepositoryList")]
        HCDALSpRepositoryList,

        [Description("SipDomainAddOrUpdate")]
        HCDALSpSipDomainAddOrUpdate,

        [Description("SipDomainDelete")]
        HCDALSpSipDomainDelete,

        [Description("SipDomainGet")]
        HCDALSpSipDomainGet,

        [Description("SipDomainList")]
        HCDALSpSipDomainList
    }
}
