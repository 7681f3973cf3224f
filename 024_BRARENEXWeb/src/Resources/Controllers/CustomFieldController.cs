namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's custom fields (CustomFieldsController, prefix
    /// "panel-conf/custom-fields"). A {placeholder} is filled by the client's parameter of that name.
    /// </summary>
    public static class CustomFieldController
    {
        public const string ListAllCustomFields = "panel-conf/custom-fields";
        public const string AddCustomField = "panel-conf/custom-fields";
        public const string UpdateCustomField = "panel-conf/custom-fields/{customFieldId}";
        public const string DeleteCustomField = "panel-conf/custom-fields/{customFieldId}";
        public const string GetCustomFieldDetail = "panel-conf/custom-fields/{customFieldId}";
    }
}
