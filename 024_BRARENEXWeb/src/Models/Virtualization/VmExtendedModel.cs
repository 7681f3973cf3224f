using BRARENEX.Web.Models.ServerRoles;

namespace BRARENEX.Web.Models.Virtualization
{
    /// <summary>
    /// A virtual machine's request with the virtualization server it is asked of.
    /// </summary>
    public class VmExtendedModel
    {
        public VirtualizationServerModel VirtualizationServer { get; set; }
    }
}
