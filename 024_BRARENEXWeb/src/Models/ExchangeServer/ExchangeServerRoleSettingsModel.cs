/*
 * Plain property bag that adds five string settings to whatever StatusModel carries, with no
 * checks or defaults, so each value is null until set.
 */
using System;
using System.Web;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.ExchangeServer
{
    public class ExchangeServerRoleSettingsModel:StatusModel
    {
        public ExchangeServerRoleSettingsModel()
        {
            
        }

        public String MailMxIpAddress { get; set; }
        public String OwaAccessUrl { get; set; }
        public String PublicFolderServer { get; set; }
        /// <summary>
        /// Held as free text, so nothing in this class limits which selection modes are accepted.
        /// </summary>
        public String DatabaseSelectionMode { get; set; }
        public String SegregationAttribute { get; set; }

    }
}
