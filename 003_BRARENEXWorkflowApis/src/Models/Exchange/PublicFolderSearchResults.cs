using System.Collections.Generic;
using BRARENEX.DAL.Entities;

namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// A page of the folders a search found, and how many it found in all.
    /// </summary>
    public class PublicFolderSearchResults
    {
        public int TotalCount { get; set; }
        public IEnumerable<ExchangePublicFolder> Results { get; set; }
    }

    /// <summary>
    /// A user of the panel as a forwarding target: its main address.
    /// </summary>
    public class WorkflowUserDto
    {
        public int UserId { get; set; }
        public string EmailMain { get; set; }
    }
}
