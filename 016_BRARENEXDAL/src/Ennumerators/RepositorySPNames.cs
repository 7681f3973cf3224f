namespace BRARENEX.DAL.Ennumerators
{
    /// <summary>
    /// The names of the procedures the repositories call, one nested class per entity.
    /// </summary>
    public static class RepositorySPNames
    {
        public static class ErrorLog
        {
            public const string AddOrUpdate = "ErrorLogAddOrUpdate";
            public const string Delete = "ErrorLogDelete";
            public const string GetById = "ErrorLogGetById";
            public const string List = "ErrorLogList";
        }

        public static class IpAddress
        {
            public const string AddOrUpdate = "IpAddressAddOrUpdate";
            public const string Delete = "IpAddressDelete";
            public const string GetById = "IpAddressGetById";
            public const string List = "IpAddressList";
        }

        public static class MailSettings
        {
            public const string AddOrUpdate = "MailSettingsAddOrUpdate";
            public const string Delete = "MailSettingsDelete";
            public const string GetById = "MailSettingsGetById";
            public const string List = "MailSettingsList";
        }

        public static class MenuItem
        {
            public const string AddOrUpdate = "MenuItemAddOrUpdate";
            public const string Delete = "MenuItemDelete";
            public const string GetById = "MenuItemGetById";
            public const string List = "MenuItemList";
        }
    }
}
