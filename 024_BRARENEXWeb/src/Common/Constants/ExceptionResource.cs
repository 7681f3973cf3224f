namespace BRARENEX.Web.Common
{
    /// <summary>
    /// The attention texts a page shows when the back end did not do what was asked.
    /// </summary>
    public static class ExceptionResource
    {
        public const string ATTENTION_CANNOT_INSERT = "The record could not be added.";
        public const string ATTENTION_CANNOT_EDIT = "The record could not be changed.";
        public const string ATTENTION_CANNOT_DELETE = "The record could not be deleted.";
        public const string ATTENTION_DATA_EXIST = "The record could not be added: it exists already or is not allowed.";
    }
}
