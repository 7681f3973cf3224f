namespace BRARENEX.Web.Common
{
    /// <summary>
    /// The names of the models' members that lists are sorted by.
    /// </summary>
    public static class Examines
    {
        public static class UserGatewayModel
        {
            public const string CreditCardTypeId = "CreditCardTypeId";
        }
    }
}
