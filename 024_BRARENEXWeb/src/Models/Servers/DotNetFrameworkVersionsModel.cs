namespace BRARENEX.Web.Models.Servers
{
    using System.Collections.Generic;

    using BRARENEX.Web.Models.Shared;

    /// <summary>
    /// The dot net framework versions model.
    /// </summary>
    public class DotNetFrameworkVersionsModel : TemplateModel
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the Versions
        /// </summary>
        public IList<string> Versions { get; set; }

        #endregion
    }
}
