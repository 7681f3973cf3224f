using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using BRARENEX.DAL.Core;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Models.Report;

namespace BRARENEX.Workflow.Apis.Transactions
{
    public partial class QuotaReportTransaction
    {
        #region Dynamic Reports helpers

        /// <summary>
        /// The value an account holds of a report's database form element (the latest one given);
        /// "N/A" when it holds none.
        /// </summary>
        private string GetGADBFormElementValue(int? formId, int dbElementId, Guid? accountNo, int relatedId, UnitOfWorkScope unitOfWork)
        {
            var value = unitOfWork.Repository<DynamicReportAccountElementValue>()
                .Find(x => x.DynamicReportFormElementId == dbElementId)
                .OrderByDescending(x => x.Id)
                .Select(x => x.ElementValue)
                .FirstOrDefault();
            return string.IsNullOrEmpty(value) ? "N/A" : value;
        }

        /// <summary>
        /// The report's form elements a filter can be made on (its criteria elements).
        /// </summary>
        private List<DynamicReportColumnsDto> GetAvailableFilterColumns(int reportId)
        {
            using (var unitOfWork = UnitOfWorkService.Create())
            {
                return unitOfWork.Repository<DynamicReportFormElement>()
                    .Find(x => x.DynamicReportId == reportId && !x.IsDeleted && x.IsCriteriaExpression == true)
                    .Select(x => new DynamicReportColumnsDto
                    {
                        Id = x.Id,
                        DynamicReportId = x.DynamicReportId,
                        ElementColumnId = x.Id,
                        DbElementId = x.DbElementId,
                        FormId = x.FormId.GetValueOrDefault(),
                        Caption = x.Caption,
                        IsCriteriaExpression = true,
                        IsColumnInList = x.IsColumnInList.GetValueOrDefault()
                    }).ToList();
            }
        }

        /// <summary>
        /// The number a column's caption ends with ("Column 12" gives "12"); empty when it has none.
        /// </summary>
        private static string extractNumber(string caption)
        {
            var match = Regex.Match(caption ?? string.Empty, @"\d+$");
            return match.Success ? match.Value : string.Empty;
        }

        #endregion
    }
}
