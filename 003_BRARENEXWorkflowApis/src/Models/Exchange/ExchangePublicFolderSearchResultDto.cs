namespace BRARENEX.Workflow.Apis.Models.Exchange
{
    /// <summary>
    /// A public folder as the list route answers it.
    /// </summary>
    public class ExchangePublicFolderSearchResultDto
    {
        public int PublicFolderId { get; set; }
        public string PFName { get; set; }
        public string DisplayName { get; set; }
        public string EmailID { get; set; }
        public bool IsMailEnabled { get; set; }
        public string MailDomainName { get; set; }
        public int OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public int ServerRoleId { get; set; }
        public string PublicFolderType { get; set; }
        public int OwnerId { get; set; }
    }
}
