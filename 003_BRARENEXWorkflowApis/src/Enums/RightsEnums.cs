using System.ComponentModel;

namespace BRARENEX.Workflow.Apis.Enums
{
    /// <summary>
    /// The features whose rights the controllers check (ApiServices); the description is the menu
    /// item the role's restrictions name.
    /// </summary>
    public enum eFeatures
    {
        [Description("ControlServers")]
        ControlServers
    }

    /// <summary>
    /// What the caller does on a feature; the description is the kind of right it needs.
    /// </summary>
    public enum eActions
    {
        [Description("Read")]
        ControlServersRead,
        [Description("Write")]
        ControlServersWrite
    }

    /// <summary>
    /// The reseller options a data right is checked against.
    /// </summary>
    public enum eResellerOptionName
    {
        [Description("ControlServerCountPerReseller")]
        ControlServerCountPerReseller
    }

    /// <summary>
    /// The kinds of resources whose ownership the controllers check.
    /// </summary>
    public enum eResourceType
    {
        ControlServers
    }

    /// <summary>
    /// The views of a caller's tenancy (the resources it holds) a resource is looked up in.
    /// </summary>
    public enum eTenancyInterfaces
    {
        BusinessAssetManagement
    }
}
