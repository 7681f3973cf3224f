/*
 * Holds six independent permission flags. Nothing here makes FullControl imply the others, so each
 * flag must be set on its own.
 */
namespace BRARENEX.Workflow.Apis.Models.Website
{
    public class PermissionDto
    {
        public bool FullControl { get; set; }

        public bool Modify { get; set; }

        public bool Read { get; set; }

        public bool Write { get; set; }

        public bool Execute { get; set; }

        public bool Delete { get; set; }

    }
}
