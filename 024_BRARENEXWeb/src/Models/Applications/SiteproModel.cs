/*
 * Holds a form's URL, user name, password and its confirmation, plus three on/off settings; each
 * text field carries a localized required-field attribute.
 */
using BRARENEX.Common.Constants;
using BRARENEX.Web.Models.Shared;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Attributes.Validation;

namespace BRARENEX.Web.Models.Applications
{
    public class SiteproModel :TemplateModel
    {
        public int UserId { get; set; }


        [LocalizedRequired("sitepro-config", "JS1")]
        public string Url { get; set; }

        [LocalizedRequired("add-user", "JS1")]
        public string UserName { get; set; }


        [UIHint("Password")]
        [LocalizedRequired("add-user", "JS2")]
        public string Password { get; set; }


        /// <summary>
        /// EqualTo names Password as the property this field is tied to, with its message drawn
        /// from the add-user set.
        /// </summary>
        [UIHint("Password")]
        [LocalizedRequired("add-user", "JS15")]
        [EqualTo("Password", "add-user", "JS3")]
        public string ConfirmPassword { get; set; }
        public bool IsEnable { get; set; }


        public bool UseHostSettings { get; set; }


        public bool IsHostEnable { get; set; }
    }
}
