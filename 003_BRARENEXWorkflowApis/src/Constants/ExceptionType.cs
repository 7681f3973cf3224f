namespace BRARENEX.Workflow.Apis.Constants
{
    /// <summary>
    /// Why an action refused a request (ApiException.Type).
    /// </summary>
    public enum ExceptionType
    {
        AccessDenied,
        CustomerEmailInvalid,
        DuplicateEntity,
        DuplicateEntityBelowHierarchy,
        ForgotPasswordUserNotFound,
        InValidEmail,
        IncorrectMethodParameter,
        NameNotAvailable,
        ParameterInvalidValue
    }
}
