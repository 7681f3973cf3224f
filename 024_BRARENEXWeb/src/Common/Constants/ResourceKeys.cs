namespace BRARENEX.Web.Common.Constants
{
    /// <summary>
    /// Keys of the messages the controllers show through ResourceManager.GetResource (resource
    /// file "messages" of BRARENEX.Common).
    /// </summary>
    public static class ResourceKeys
    {
        public const string JsonInvalidFormat = "JsonInvalidFormat";
        public const string InvalidOrganizatonCRMType = "InvalidOrganizatonCRMType";
        public const string MaildomainSuccessfulAdd = "MaildomainSuccessfulAdd";
        public const string MaildomainSuccessfulUpdated = "MaildomainSuccessfulUpdated";
        public const string MaildomainSuccessfulDeleted = "MaildomainSuccessfulDeleted";
        public const string NotUniqueField = "NotUniqueField";
        public const string UnsuccessfulAdd = "UnsuccessfulAdd";
        public const string UnsuccessfulUpdate = "UnsuccessfulUpdate";
        public const string UnsuccessfulDelete = "UnsuccessfulDelete";
        public const string ExgCustomMailDomain = "ExgCustomMailDomain";
    }
}
