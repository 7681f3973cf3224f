using System.Collections.Generic;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models
{
    /// <summary>
    /// A page of a list: its rows and the count of the rows of the page.
    /// </summary>
    public class ListResult<T> : StatusDto
    {
        public List<T> Results { get; set; } = new List<T>();
        public int TotalRecords { get; set; }
    }

    /// <summary>
    /// What an add answers: the new entity's id.
    /// </summary>
    public class AddedEntityDto : StatusDto
    {
        public int Id { get; set; }
    }
}
