/*
 * Pairs a root OU path with an organization's own OU path.
 */
namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class OrganizationalUnitPathDto
    {
        public string RootOuPath { get; set; }
        public string OrganizationOuPath { get; set; }
    }
}
