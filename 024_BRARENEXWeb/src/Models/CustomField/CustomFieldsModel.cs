/*
 * Holds a list of CustomFieldModel items and a separate TotalRecords count, alongside the
 * inherited paging data.
 */
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;

#pragma warning disable 1591

namespace BRARENEX.Web.Models.CustomField
{
    public class CustomFieldsModel : PaginationModel
    {
        public CustomFieldsModel()
        {
        }

        public IList<CustomFieldModel> CustomFields { get; set; }
        public int TotalRecords { get; set; }
    }
}
