using System.Globalization;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// Display helpers of the Exchange server's mailbox values.
    /// </summary>
    public static class ExchangeServer
    {
        private const int MegabytesPerGigabyte = 1024;

        /// <summary>
        /// A mailbox size held in megabytes as display text: "500 MB" below a gigabyte, otherwise in
        /// gigabytes with up to two decimals ("1.5 GB").
        /// </summary>
        public static string GetMailboxSizeString(int mailboxSize)
        {
            if (mailboxSize < MegabytesPerGigabyte)
            {
                return mailboxSize.ToString(CultureInfo.CurrentCulture) + " MB";
            }

            return ((decimal)mailboxSize / MegabytesPerGigabyte).ToString("0.##", CultureInfo.CurrentCulture) + " GB";
        }
    }
}
