namespace BRARENEX.Web.Models.WebsiteIO
{
    /// <summary>
    /// The web site perm model.
    /// </summary>
    public class WebsitePermModel
    {

        /// <summary>
        /// Gets or sets ObjectName.
        /// </summary>
        public string ObjectName { get; set; }

        /// <summary>
        /// Gets or sets BasePath.
        /// </summary>
        public string BasePath { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Read.
        /// </summary>
        public bool Read { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Write.
        /// </summary>
        public bool Write { get; set; }
    }
}
