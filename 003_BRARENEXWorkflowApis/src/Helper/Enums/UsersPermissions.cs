namespace BRARENEX.Workflow.Apis.Helper.Enums
{
    /// <summary>
    /// Clusterpermissions
    /// </summary>
    public enum UsersPermissions
    {
        /// <summary>
        /// managepanelusers
        /// </summary>
        [StringValue("panelusers")]
        ManagePanelUsers,
        /// <summary>
        /// managehostingplans
        /// </summary>
        [StringValue("hostingplans")]
        ManagePlans,
        /// <summary>
        /// managecfs
        /// </summary>
        [StringValue("cfs")]
        ManageCfs,
        /// <summary>
        /// perminvoices
        /// </summary>
        [StringValue("billingconfig")]
        ManageBilling,
        /// <summary>
        /// viewconfigurations
        /// </summary>
        [StringValue("clustersettings")]
        ManageClusterSettings,
        /// <summary>
        /// managehostingservices
        /// </summary>
        [StringValue("servers")]
        ManageServers,
        /// <summary>
        /// The members from here on have no StringValue attribute, so no string key is shown for
        /// them.
        /// </summary>
        ManageFunds,
        ManageFtpProvisioning,
        ManageWebsitesProvisioning,
        ManageDnsProvisioning,
        ManageDatabasesProvisioning,
        ManageOrganizationsProvisioning,
        ManageSharepointProvisioning,
        ManageCommServerProvisioning,
        ManageVirtualizationProvisioning
    }
}
