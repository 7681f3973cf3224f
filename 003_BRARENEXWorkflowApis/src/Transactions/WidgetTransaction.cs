using AutoMapper;
using BRARENEX.DAL.Core;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Workflow.Apis.Models.Widget;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class WidgetTransaction : TransactionBase, IWidgetTransaction
    {

        public WidgetsDto GetAllWidgets(WidgetSearchDto widgetSearch)
        {
            return null;
        }
    }
}
