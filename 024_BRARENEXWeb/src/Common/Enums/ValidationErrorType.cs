namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// Why a form's answer failed, as the page shows it: the form's own values were refused, or the back end refused
    /// or failed.
    /// </summary>
    public enum ValidationErrorType
    {
        InvalidData = 0,

        ServerError = 1
    }
}
