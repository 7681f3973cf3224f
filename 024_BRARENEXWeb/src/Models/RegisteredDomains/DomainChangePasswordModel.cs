namespace BRARENEX.Web.Models.RegisteredDomains
{
    #region Using

    using System.ComponentModel.DataAnnotations;

    using BRARENEX.Web.Attributes.Validation;
    using BRARENEX.Web.Models.Shared;

    #endregion

    public class DomainChangePasswordModel : TemplateModel
    {
        #region Properties

        public int RegistrationId { get; set; }

        public string DomainName { get; set; }

        [LocalizedRequired("add-user", "JS2")]
        [UIHint("Password")]
        public string Password { get; set; }

        /// <summary>
        /// EqualTo refers to the Password property by a string, so renaming Password means updating
        /// this argument as well.
        /// </summary>
        [LocalizedRequired("add-user", "JS15")]
        [UIHint("Password")]
        [EqualTo("Password", "add-user", "JS3")]
        public string ConfirmPassword { get; set; }

        #endregion
    }
}
