namespace BRARENEX.Web.Models.PaymentOptions
{
    /// <summary>
    /// Validation messages of the payment option and gateway forms.
    /// </summary>
    public static class Constants
    {
        public const string REQUIRED_FIELD = "This field is required.";

        public const string NOT_VALID = "The value is not valid.";
    }
}
