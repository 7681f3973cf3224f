/*
 * Extends Path with PHP runtime settings: a version, a handler name, an ini path and two flags.
 * None of these properties carries a validation attribute, so any value, including null, binds
 * here without a required check.
 */
using BRARENEX.Web.Attributes.Validation;
using System;
using System.Web;

namespace BRARENEX.Web.Models.ServerRoles
{
    public class Php : Path
    {
        private string version;
        /// <summary>
        /// Both Boolean fields default to false until they are set.
        /// </summary>
        private Boolean fastCgiEnabled;
        private string handler;
        private string iniPath;
        private Boolean suExec;

        public string Version
        {
            get { return this.version; }
            set { this.version = value; }
        }

        public Boolean FastCgiEnabled
        {
            get { return this.fastCgiEnabled; }
            set { this.fastCgiEnabled = value; }
        }

        public string Handler
        {
            get { return this.handler; }
            set { this.handler = value; }
        }

        public string IniPath
        {
            get { return this.iniPath; }
            set { this.iniPath = value; }
        }

        public Boolean SuExec
        {
            get { return this.suExec; }
            set { this.suExec = value; }
        }
    }
}
