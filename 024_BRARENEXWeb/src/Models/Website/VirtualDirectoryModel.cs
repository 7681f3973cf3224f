/*
 * Describes one virtual directory on top of CommonWebsitePropertiesModel: its name, .NET and
 * runtime choices, parent-directory options and basic-authentication credentials. Validation ties
 * the credential fields to AllowBasicAuthentication.
 */
using System.Collections.Generic;



namespace BRARENEX.Web.Models.Website

{

    using BRARENEX.Web.Models.Shared;

    using System.ComponentModel.DataAnnotations;

    using BRARENEX.Web.Attributes.Validation;



    public class VirtualDirectoryModel : CommonWebsitePropertiesModel

    {

        /// <summary>
        /// Required in every case, whatever the other fields hold.
        /// </summary>
        [LocalizedRequired("website-dashboard", "JS24")]

        public string VirtualDirectoryName { get; set; }



        public bool DotNetFrameworkInstall { get; set; }



        public IList<string> DotNetVersions { get; set; }



        public IList<string> ParentDirectories { get; set; }



        public string ParentDirectory { get; set; }



        public string ManagedRuntimeVersion { get; set; }



        public bool IsAppPoolDedicated { get; set; }



        public bool VDUpdate { get; set; }



        public bool AllowBasicAuthentication { get; set; }



        /// <summary>
        /// SystemUser and SystemUserPass become required only when AllowBasicAuthentication is
        /// true; otherwise they may stay empty.
        /// </summary>
        [RequiredIf("AllowBasicAuthentication", "true", "add-user", "JS1")]

        public string SystemUser { get; set; }



        [RequiredIf("AllowBasicAuthentication", "true", "add-user", "JS2"), UIHint("Password")]

        public string SystemUserPass { get; set; }



        /// <summary>
        /// Must equal SystemUserPass, and is also required once basic authentication is on.
        /// </summary>
        [EqualTo("SystemUserPass", "add-user", "JS3"), UIHint("Password"), RequiredIf("AllowBasicAuthentication", "true", "add-user", "JS15")]

        public string ConfirmPassword { get; set; }



        public string PreSysUser { get; set; }

    }
}
