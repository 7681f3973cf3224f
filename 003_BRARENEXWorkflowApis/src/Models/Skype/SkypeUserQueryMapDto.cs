namespace BRARENEX.Workflow.Apis.Models.Skype
{
    /// <summary>
    /// The values a search of Skype users filters on (each one set, on the user's property of the same name).
    /// </summary>
    public class SkypeUserQueryMapDto
    {
        public int ServiceId { get; set; }

        public int OrganizationId { get; set; }

        public string DisplayName { get; set; }

        public string UserPrincipalName { get; set; }
    }
}
