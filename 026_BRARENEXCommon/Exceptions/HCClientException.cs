namespace BRARENEX.Common.Exceptions
{
    /// <summary>
    /// A call of the panel that the back end refused; the message is the back end's answer (its
    /// error code or description).
    /// </summary>
    public class HCClientException : HcException
    {
        public HCClientException(string message)
            : base(message)
        {
        }
    }
}
