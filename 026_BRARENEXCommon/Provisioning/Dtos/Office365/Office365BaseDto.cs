namespace BRARENEX.Common.Provisioning.Dtos.Office365
{
    /// <summary>
    /// The answer of an Office 365 call: what it gave (Data) and its Result text (CommonConstants.SuccessResult
    /// when it succeeded, else why not).
    /// </summary>
    public class Office365BaseDto<T>
    {
        public T Data { get; set; }

        public string Result { get; set; }
    }
}
