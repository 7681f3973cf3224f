namespace BRARENEX.DAL
{
    /// <summary>
    /// The rights of the groups (roles) users belong to; handed to the user data service with the user and group
    /// Dal objects.
    /// </summary>
    public class UserGroupPermissionDal
    {
    }
}
