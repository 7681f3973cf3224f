namespace BRARENEX.Web.Resources.Views.SkypeUser
{
    /// <summary>
    /// Texts of the Skype users' bulk import pages (SkypeUsers/AddBulkSkypeUsers, CheckBulkFeasibilty).
    /// </summary>
    public static class AddBulkSkypeUser
    {
        public const string Title_Text = "Add Bulk Skype Users";
        public const string Label_ImportingFailed = "Some users of the file can't be imported";
        public const string Label_ImportingSuccess = "All users of the file can be imported";
    }
}
