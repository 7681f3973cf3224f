/*
 * Describes one Active Directory user by display name, login names, principal name and the sub-OU
 * path it sits under.
 */
namespace BRARENEX.Workflow.Apis.Models.ExchangeServer
{
    public class ActiveDirectoryUserDto
    {
        public string DisplayName { get; set; }
        public string UserName { get; set; }
        public string UserLogin { get; set; }
        public string UserPrincipalName { get; set; }
        public string SubOuPath { get; set; }
    }
}
