namespace BRARENEX.Web.Models.Iaas
{
    #region References

    using System;
    using System.Web;
    using System.Web.UI;
    using Attributes.Validation;
    using Shared;
    using System.ComponentModel.DataAnnotations;

    #endregion
    /// <summary>
    /// Represents Configuration Model
    /// </summary>
    /// <seealso cref="BRARENEX.Web.Models.Shared.TemplateModel" />
    public class IaasBucketConfigModel : TemplateModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the configuration identifier.
        /// </summary>
        /// <value>
        /// The configuration identifier.
        /// </value>
        public int IaasBucketConfigId { get; set; }

        /// <summary>
        /// Gets or sets the name of the bucket.
        /// </summary>
        [LocalizedRequired("iaas-server", "JS13")]
        public string BucketName { get; set; }

        /// <summary>
        /// Gets or sets the account identifier.
        /// </summary>
        [LocalizedRequired("iaas-server", "JS14")]
        public string AccountId { get; set; }

        /// <summary>
        /// Gets or sets the access identifier.
        /// </summary>
        [UIHint("Password")]
        [LocalizedRequired("iaas-server", "JS15")]
        public string AccessId { get; set; }

        /// <summary>
        /// Gets or sets the secret key.
        /// </summary>
        [UIHint("Password")]
        [LocalizedRequired("iaas-server", "JS16")]
        public string SecretKey { get; set; }
        #region File Related Properties
        /// <summary>
        /// Gets or sets the extension type.
        /// </summary>
        public string ExtensionType { get; set; }

        /// <summary>
        /// Gets or sets the file name.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets the file path.
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// Gets the extension type as display text.
        /// </summary>
        public string ExtensionTypeString
        {
            // Only the dot is added here, so ExtensionType is expected to hold the bare extension
            // without a leading dot; a value such as ".pdf" would display as "..pdf".
            get
            {
                // A null or empty extension yields an empty string rather than a lone dot, so the
                // result can be appended after FileName safely. For example, "pdf" becomes ".pdf"
                // and null becomes "".
                return string.IsNullOrEmpty(this.ExtensionType) ? string.Empty : "." + this.ExtensionType;
            }
        }

        /// <summary>
        /// Gets the file name without the account identifier.
        /// </summary>
        public string FileNameWithOutAccountId
        {
            // When either FileName or AccountId is null or empty, FileName is returned unchanged,
            // so the result can still be null.
            get
            {
                // Replace strips every occurrence of "AccountId/", not only a leading prefix, and
                // the match is case-sensitive. With AccountId "acc1", "acc1/docs/a.txt" becomes
                // "docs/a.txt" and "x/acc1/b" becomes "x/b".
                return string.IsNullOrEmpty(this.FileName) || string.IsNullOrEmpty(this.AccountId)
                    ? this.FileName
                    : this.FileName.Replace(this.AccountId + "/", string.Empty);
            }
        }
        #endregion
        /// <summary>
        /// Gets or sets a value indicating whether this instance is update.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is update; otherwise, <c>false</c>.
        /// </value>
        public bool IsUpdate { get; set; }

        /// <summary>
        /// The provider whose storage holds the bucket: the back end keeps Amazon S3 buckets.
        /// </summary>
        public string Provider { get; set; } = BRARENEX.Web.Models.ServerProvider.ServerProvider.AwsProvider;

        #endregion
    }
}
