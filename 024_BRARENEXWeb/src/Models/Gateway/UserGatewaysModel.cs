/*
 * One result page of user gateways: the UserGatewayModel list plus TotalRecords, which is kept
 * apart from the list, on PaginationModel.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;


namespace BRARENEX.Web.Models.Gateway
{
    public class UserGatewaysModel : PaginationModel
    {
        public IList<UserGatewayModel> UserGateways { get; set; }

        public int TotalRecords { get; set; }
    }
}
