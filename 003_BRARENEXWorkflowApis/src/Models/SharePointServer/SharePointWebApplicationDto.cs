/*
 * Holds a web application's name and URL as plain strings.
 */
namespace BRARENEX.Workflow.Apis.Models.SharePointServer
{
    public class SharePointWebApplicationDto
    {
        public string Url { get; set; }

        public string Name { get; set; }
    }
}
