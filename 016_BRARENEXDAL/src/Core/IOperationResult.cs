namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// The outcome a repository call carries on the object it answers: whether it failed, and why.
    /// </summary>
    public interface IOperationResult
    {
        bool IsError { get; }

        string ErrorMessage { get; }
    }
}
