/*
 * A search model that adds no members of its own to PaginationModel.
 */
using BRARENEX.Web.Models.Shared;
using System.Web;

namespace BRARENEX.Web.Models.ExchangeHybrid
{
    public class EndpointSearchModel : PaginationModel
    {
    }
}
