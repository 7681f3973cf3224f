namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// The names of the views the controllers render (under Views/{controller}/).
    /// </summary>
    public static class AppViews
    {
        public const string Dashboard = "Dashboard";
        public const string Index = "Index";
        public const string List = "List";
        public const string AddActiveDirectoryGroup = "AddActiveDirectoryGroup";
        public const string EditActiveDirectoryGroup = "EditActiveDirectoryGroup";
        public const string ActiveDirectoryGroupGeneralProfile = "ActiveDirectoryGroupGeneralProfile";
        public const string ListRadioSelection = "ListRadioSelection";
        public const string ListCheckboxSelection = "ListCheckboxSelection";
    }
}
