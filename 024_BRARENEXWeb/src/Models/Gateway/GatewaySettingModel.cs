namespace BRARENEX.Web.Models.Gateway
{
    /// <summary>
    /// One of a gateway's variables with an owner's value of it.
    /// </summary>
    public class GatewaySettingModel : UserGatewayVariableModel
    {
    }
}
