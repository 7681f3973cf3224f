namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// The roles a cluster configuration is kept for, by the roles' system names (roles table);
    /// DKManage is the role whose clusters publish to provisioning endpoints.
    /// </summary>
    public enum UserRoles
    {
        WEBSERVER,
        FTP,
        DNS,
        DBS,
        MLS,
        SPS,
        VM,
        EXS,
        SFB,
        AD,
        O365,
        AMS,
        AZS,
        IAAS,
        DKManage
    }
}
