using System.Globalization;
using System.Resources;
using System.Threading;
using BRARENEX.Common.Resources;

namespace BRARENEX.Web.Resources
{
    /// <summary>
    /// The panel's general user-interface strings (resource set
    /// "BRARENEX.Common.Resources.Resources.language"), in the current UI culture.
    /// </summary>
    public static class Resources
    {
        private static readonly ResourceManager _resourceManager =
            new ResourceManager("BRARENEX.Common.Resources.Resources.language", typeof(StringsCaption).Assembly);

        public static ResourceManager ResourceManager
        {
            get { return _resourceManager; }
        }

        public static CultureInfo Culture
        {
            get { return Thread.CurrentThread.CurrentUICulture; }
        }

        /// <summary>
        /// Status text of an enabled item.
        /// </summary>
        public static string UIC60
        {
            get { return GetString("UIC60"); }
        }

        /// <summary>
        /// Status text of a disabled item.
        /// </summary>
        public static string UIC61
        {
            get { return GetString("UIC61"); }
        }

        /// <summary>
        /// A queued operation was started and waits for its confirmation.
        /// </summary>
        public static string QueuedOperationStartedForConfirmationSuccessfully
        {
            get { return GetString("QueuedOperationStartedForConfirmationSuccessfully"); }
        }

        /// <summary>
        /// A queued operation was cancelled.
        /// </summary>
        public static string QueuedOperationCancelled
        {
            get { return GetString("QueuedOperationCancelled"); }
        }

        /// <summary>
        /// The confirmation of a queued operation was received.
        /// </summary>
        public static string ActionConfirmationReceived
        {
            get { return GetString("ActionConfirmationReceived"); }
        }

        /// <summary>
        /// A queued operation was not started (only one still queued is).
        /// </summary>
        public static string QueuedOperationNotStarted
        {
            get { return GetString("QueuedOperationNotStarted"); }
        }

        /// <summary>
        /// A queued operation was not cancelled (only one queued or started is).
        /// </summary>
        public static string QueuedOperationNotCancelled
        {
            get { return GetString("QueuedOperationNotCancelled"); }
        }

        private static string GetString(string key)
        {
            return ResourceManager.GetString(key, Culture) ?? key;
        }
    }
}
