using System.Collections.Generic;
using BRARENEX.DAL.Entities;

namespace BRARENEX.DAL
{
    /// <summary>
    /// One page of custom fields (HCVPDbContext.ProcCustomFieldsGet) with the count of all matches.
    /// </summary>
    public class CustomFieldResponse
    {
        public List<CustomField> CustomFields { get; set; }

        public int TotalCount { get; set; }
    }
}
