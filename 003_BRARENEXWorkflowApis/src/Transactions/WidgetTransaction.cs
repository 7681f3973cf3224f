/*
 * Returns the dashboard widgets a user may see, in DisplayIndex order. The user's role is looked
 * up first, and widgets whose UserRoleId is 0 or matches that role are kept. There is no paging,
 * so TotalRecords is always the list length.
 */
using AutoMapper;
using System.Linq;
using BRARENEX.DAL;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Common.Provisioning.Dtos;
using BRARENEX.Workflow.Apis.Models.Widget;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public class WidgetTransaction : TransactionBase, IWidgetTransaction
    {

        /// <summary>
        /// The dashboard widgets of the user's role (and those of every role), in display order.
        /// </summary>
        public WidgetsDto GetAllWidgets(WidgetSearchDto widgetSearch)
        {
            using (var scope = new UnitOfWorkScope())
            {
                // The user is read through UserDal, separately from the scope's repository.
                var user = new UserDal().GetById(widgetSearch.UserId);
                // An unknown user gets role -1, which matches no role, so only the widgets with
                // UserRoleId 0 remain.
                var roleId = user == null ? -1 : user.RoleId;
                var widgets = scope.Repository<Widget>()
                    .Where(w => w.UserRoleId == 0 || w.UserRoleId == roleId)
                    .OrderBy(w => w.DisplayIndex)
                    .Select(w => new WidgetDto
                    {
                        WidgetId = w.WidgetId,
                        SystemName = w.SystemName,
                        Description = w.Description,
                        Url = w.Url,
                        DisplayIndex = w.DisplayIndex,
                        UserRoleId = w.UserRoleId,
                        ColumnIndex = w.ColumnIndex,
                        RowIndex = w.RowIndex,
                        ColClasses = w.ColClasses
                    })
                    .ToList();
                // IsSuccess is not set here.
                return new WidgetsDto { Widgets = widgets, TotalRecords = widgets.Count };
            }
        }
    }
}
