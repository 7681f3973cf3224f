/*
 * Holds one mail server's settings as plain get/set values with no logic or checks. Every path and
 * label is a string, and SmtpAuth is the only bool, so it is false when unset.
 */
using BRARENEX.Web.Models.Shared;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
namespace BRARENEX.Web.Models.MailDomain
{
    /// <summary>
    /// Unlike MailServerSettingsListModel, which collects these, this class has no base type, so
    /// each item carries only its own settings.
    /// </summary>
    public class MailServerSettingsModel
    {

        /// <summary>
        /// Server IP
        /// </summary>
        public string ServerIP
        {
            // Every string property here, the address included, stays null until set, because
            // nothing gives it a starting value.
            get;
            set;
        }
        /// <summary>
        /// ConfigFilePath
        /// </summary>
        public string ConfigFilePath
        {
            get;
            set;
        }
        /// <summary>
        /// PIDFilePath
        /// </summary>
        public string PIDFilePath
        {
            get;
            set;
        }
        /// <summary>
        /// ServicePath
        /// </summary>
        public string ServicePath
        {
            get;
            set;
        }
        /// <summary>
        /// Type
        /// </summary>
        public string Type
        {
            get;
            set;
        }
        /// <summary>
        /// Version
        /// </summary>
        public string Version
        {
            get;
            set;
        }
        /// <summary>
        /// VPopHomeDir
        /// </summary>
        public string VPopHomeDir
        {
            get;
            set;
        }
        /// <summary>
        /// QMailHomeDir
        /// </summary>
        public string QMailHomeDir
        {
            get;
            set;
        }
        /// <summary>
        /// DovecotConfigFilePath
        /// </summary>
        public string DovecotConfigFilePath
        {
            // The Dovecot paths are kept apart from ConfigFilePath and ServicePath, so one object
            // can hold both sets at once.
            get;
            set;
        }
        /// <summary>
        /// DovecotServicePath
        /// </summary>
        public string DovecotServicePath
        {
            get;
            set;
        }
        /// <summary>
        /// SmtpAuth
        /// </summary>
        public bool SmtpAuth
        {
            get;
            set;
        }
    }
}
