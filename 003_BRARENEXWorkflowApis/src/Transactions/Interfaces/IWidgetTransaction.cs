/*
 * Declares a contract with one member, GetAllWidgets, which takes a WidgetSearchDto parameter
 * named vlan and returns a WidgetsDto.
 */
using BRARENEX.Workflow.Apis.Models.ServerRoles;
using BRARENEX.Workflow.Apis.Models.Website;
using BRARENEX.Workflow.Apis.Models.Widget;
using BRARENEX.Workflow.Apis.Models.WebServer;
using StatusDto = BRARENEX.Workflow.Apis.Models.Shared.StatusDto;

namespace BRARENEX.Workflow.Apis.Transactions.Interfaces
{
    public interface IWidgetTransaction
    {
        WidgetsDto GetAllWidgets(WidgetSearchDto vlan);
    }
}
