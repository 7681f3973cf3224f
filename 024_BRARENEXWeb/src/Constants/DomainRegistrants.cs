namespace BRARENEX.Web.Constants
{
    /// <summary>
    /// The registrars the panel's registrar pages name.
    /// </summary>
    public static class DomainRegistrants
    {
        public const string BigRock = "BigRock";
    }
}
