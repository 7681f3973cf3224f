namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// The kinds of uploaded documents, each kept in its own folder (BaseController.CreateAndGetDocumentFolder).
    /// </summary>
    public enum Document
    {
        SkypeUsersModel = 0
    }
}
