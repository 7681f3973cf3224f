namespace BRARENEX.Workflow.Services
{
    /// <summary>
    /// The identity of the caller of a request: the principal's identity, with the id of the user
    /// the token belongs to.
    /// </summary>
    public interface IIdentity : System.Security.Principal.IIdentity
    {
        /// <summary>
        /// The id of the calling user; 0 when the request carries no user's token.
        /// </summary>
        int UserId { get; }
    }
}
