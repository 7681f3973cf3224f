namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// Names and codes shared by the panel and the back end.
    /// </summary>
    public static class CommonConstants
    {
        /// <summary>
        /// Session key of the token the back end issued to the signed-in user.
        /// </summary>
        public const string UserTokenPropertyName = "UserToken";

        /// <summary>
        /// Session key of the signed-in user's login name.
        /// </summary>
        public const string UserNamePropertyName = "UserName";
    }
}
