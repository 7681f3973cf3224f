namespace BRARENEX.Web.Common.Constants
{
    /// <summary>
    /// Keys of what a page keeps (TempData) for the next request of the same job.
    /// </summary>
    public static class Keys
    {
        /// <summary>The Office 365 tenant (organization) the users are picked in.</summary>
        public const string Office365Tenant = "Office365Tenant";

        /// <summary>The tenant's users offered to be picked (IList of Office365UserModel).</summary>
        public const string Office365Users = "Office365Users";
    }
}
