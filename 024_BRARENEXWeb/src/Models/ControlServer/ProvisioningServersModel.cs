/*
 * Pairs a list of ProvisioningServerModel items, null until assigned, with a separate TotalRecords
 * count.
 */
namespace BRARENEX.Web.Models.ControlServer
{
    public class ProvisioningServersModel : BRARENEX.Web.Models.Shared.StatusModel
    {
        public ProvisioningServersModel(){}public System.Collections.Generic.IList<ProvisioningServerModel> ProvisioningServers {get ;set ;}public int TotalRecords {get ;set ;}
    }
}
