namespace BRARENEX.Common.Constants.Enums
{
    /// <summary>
    /// The registrars' names as their registrant rows hold them (DomainRegistrants.RegistrantName).
    /// </summary>
    public static class Registrants
    {
        public const string Enom = "Enom";
        public const string OrderBox = "OrderBox";
    }
}
