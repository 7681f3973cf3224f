/*
 * Pairs a server id with a providers value in one plain input object that has no base class; both
 * properties are simple get/set values with no checks.
 */
using BRARENEX.Web.Models.MailDomain;
using BRARENEX.Web.Models.Shared;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;


namespace BRARENEX.Web.Models.MailDomain
{
    public class InputMailServerSettingsModel
    {
        /// <summary>
        ///  Sever Id.
        /// </summary>
        public int ServerId
        {
            get;
            set;
        }
        /// <summary>
        /// Providers List.
        /// </summary>
        public string ProvidersList
        {
            get;
            set;
        }
    }
}
