namespace BRARENEX.Web.Models
{
    /// <summary>
    /// Captions of the registrars' list.
    /// </summary>
    public static class UserResources
    {
        public const string TxtRegistrarName = "Registrar name";
        public const string DomainType = "Type";
        public const string ChkHdrActions = "Actions";
    }
}
