using System;
using System.Configuration;

namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// Settings the paged reads fall back on, from the application's appSettings.
    /// </summary>
    public static class AppSettings
    {
        /// <summary>
        /// The page size used when a search names none: appSettings "PageSize", else 10.
        /// </summary>
        public static int PageSize
        {
            get
            {
                int pageSize;
                return int.TryParse(ConfigurationManager.AppSettings["PageSize"], out pageSize) && pageSize > 0 ? pageSize : 10;
            }
        }

        /// <summary>
        /// The job flavour whose uploads and transcodes count as video in the usage reports:
        /// appSettings "ImportFlavourId", else the empty Guid.
        /// </summary>
        public static string ImportFlavourId
        {
            get
            {
                Guid flavourId;
                return Guid.TryParse(ConfigurationManager.AppSettings["ImportFlavourId"], out flavourId) ? flavourId.ToString() : Guid.Empty.ToString();
            }
        }

        /// <summary>
        /// The settings as one object (AppSettings.Instance.HostUserId).
        /// </summary>
        public static AppSettingsInstance Instance { get; } = new AppSettingsInstance();
    }

    public class AppSettingsInstance
    {
        /// <summary>
        /// The host administrator's user id (the HostUserId setting, else the seed administrator's 1).
        /// </summary>
        public int HostUserId
        {
            get
            {
                int hostUserId;
                return int.TryParse(ConfigurationManager.AppSettings["HostUserId"], out hostUserId) && hostUserId > 0 ? hostUserId : 1;
            }
        }
    }
}
