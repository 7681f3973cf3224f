/*
 * Wraps a list of application pools that carry virtual directory details, plus a record count that
 * stays 0 until it is set.
 */
namespace BRARENEX.Workflow.Apis.Models.Website
{
    using Microsoft.CSharp.RuntimeBinder;
    using System.Collections.Generic;

    public class ApplicationPoolsWithVDDto : Shared.StatusDto
    {
        public IList<ApplicationPoolWithVDDto> ApplicationPools { get; set; }
        public int TotalRecords { get; set; } = 0;
    }
}
