using System.Web;
using BRARENEX.Web.Common;

namespace BRARENEX.Web
{
    /// <summary>
    /// The session's values a page keeps for the next requests (SessionData.Data.UserContext = ...).
    /// </summary>
    public static class SessionData
    {
        public static SessionValues Data { get; } = new SessionValues();

        public class SessionValues
        {
            /// <summary>
            /// The signed-in user's context; setting it keeps its registrar in the session.
            /// </summary>
            public UserContext UserContext
            {
                get { return UserContext.FromSession(); }
                set { HttpContext.Current.Session[UserContext.UserRegistrarIdPropertyName] = value?.UserRegistrarId; }
            }
        }
    }
}
