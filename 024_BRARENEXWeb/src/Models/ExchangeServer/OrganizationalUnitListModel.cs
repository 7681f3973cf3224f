/*
 * Pairs a list of organizational unit models with inherited PaginationModel members; the list is
 * null until assigned.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.ExchangeServer
{
    public class OrganizationalUnitListModel : PaginationModel
    {
        public IList<OrganizationalUnitModel> OrganizationalUnits { get; set; }
    }
}
