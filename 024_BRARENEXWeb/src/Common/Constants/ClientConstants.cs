namespace BRARENEX.Web.Common.Constants
{
    /// <summary>
    /// Values of the Skype organization pages: the Skype server roles the statistics tell apart,
    /// the audio router resource, and the web user (0: the signed-in user).
    /// </summary>
    public static class ClientConstants
    {
        public const string LYNC_SERVER_ROLE_LOCAL_MEDIA_PROCESSOR_IN_ENTERPRISE_EDGE_CONFIGURATION = "EDGE";
        public const string LYNC_SERVER_ROLE_LOOKUP_SERVER = "LOOKUP";

        /// <summary>
        /// The quota resource of the audio router and the id of its value.
        /// </summary>
        public const string AUDIO_ROUTER = "Audio Router";
        public const string RESOURCE_AUDIO_ROUTER = "0";

        /// <summary>
        /// The user a page asks for when it names none: the signed-in user.
        /// </summary>
        public const int WEB_USER_ID = 0;
    }
}
