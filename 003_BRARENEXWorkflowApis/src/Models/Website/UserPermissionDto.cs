namespace BRARENEX.Workflow.Apis.Models.Website
{
    /// <summary>
    /// Permission and ApplyTo are free strings, so no value set is enforced here.
    /// </summary>
    public class UserPermissionDto
    {
        public string UserName { get; set; }
        public string Permission { get; set; }
        public string ApplyTo { get; set; }

        /// <summary>
        /// The account whose data the permission reaches.
        /// </summary>
        public int OwnerId { get; set; }
    }
}
