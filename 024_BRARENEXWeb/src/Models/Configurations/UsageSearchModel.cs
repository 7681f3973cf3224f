/*
 * Carries search inputs for usage data: a user name, an owner id, a month count, a module name,
 * criteria and a flag.
 */
namespace BRARENEX.Web.Models.Configurations
{
    public class UsageSearchModel : BRARENEX.Web.Models.Shared.PaginationModel
    {
        public string UserName {get ;set ;}public int OwnerId {get ;set ;}public int Months {get ;set ;}public string ModuleName {get ;set ;}public string Criteria {get ;set ;}public string Flag {get ;set ;}
    }
}
