/*
 * Search input carrying a flag and a control server id.
 */
namespace BRARENEX.Web.Models.ControlServer
{
    public class ProvisioningServersSearchModel : BRARENEX.Web.Models.Shared.PaginationModel
    {
        public string Flag {get ;set ;}public int ControlServerId {get ;set ;}
    }
}
