namespace BRARENEX.Web.Resources.Controllers
{
    /// <summary>
    /// Routes of the back end's directory contacts (ActiveDirectoryObjectController,
    /// prefix "active-directory"). A {placeholder} is filled by the client's parameter of that name.
    /// </summary>
    public static class ActiveDirectoryContactsController
    {
        public const string GetAllActiveDirectoryContacts = "active-directory/contacts";
        public const string AddActiveDirectoryContact = "active-directory/contacts";
        public const string DeleteActiveDirectoryContactById = "active-directory/objects/{id}";
        public const string GetActiveDirectoryContactDetails = "active-directory/contacts/{id}";
        public const string GetContactGeneralProfile = "active-directory/contacts/{userId}/general-profile";
        public const string UpdateGeneralProfile = "active-directory/contacts/{contactId}/general-profile";
    }
}
