namespace BRARENEX.Web.Models.Servers
{
    using System.ComponentModel.DataAnnotations;

    using BRARENEX.Web.Attributes.Validation;
    using BRARENEX.Web.Models.Shared;

    /// <summary>
    /// Credential model
    /// </summary>
    public class ServerCredentialModel : TemplateModel
    {
                #region Public Properties

        /// <summary>
        /// Gets or sets the UserName
        /// </summary>
        [LocalizedRequired("pserver-cred", "JS1")]
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the Password
        /// </summary>
        [LocalizedRequired("pserver-cred", "JS2")]
        [UIHint("Password")]
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets the ConfirmPassword
        /// </summary>
        [LocalizedRequired("pserver-cred", "JS3")]
        [UIHint("Password")]
        [EqualTo("Password", "pserver-cred", "JS4")]
        public string ConfirmPassword { get; set; }

        #endregion
    }
}
