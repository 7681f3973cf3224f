/*
 * Both types carry StatusDto's outcome fields: the search names a record and a module, and the
 * answer gives a named integer value.
 */
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.Setting
{
    public class ProgressBarSearchDto : StatusDto
    {
        public int RecordId { get; set; }
        public string Module { get; set; }
    }
    public class ProgressBarDto : StatusDto
    {
        public int Value { get; set; }
        public string Name { get; set; }
    }
}
