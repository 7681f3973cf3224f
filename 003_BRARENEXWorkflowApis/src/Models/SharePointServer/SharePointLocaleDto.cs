/*
 * Holds one locale's display name, tag and identifier as plain strings.
 */
namespace BRARENEX.Workflow.Apis.Models.SharePointServer
{
    public class SharePointLocaleDto
    {
        public string DisplayName { get; set; }

        public string Tag { get; set; }

        public string Lcid { get; set; }
    }
}
