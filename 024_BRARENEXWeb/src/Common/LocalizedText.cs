namespace BRARENEX.Web.Common
{
    /// <summary>
    /// One caption of a resource set, read in the current culture when <see cref="Get"/> is
    /// called.
    /// </summary>
    public class LocalizedText
    {
        private readonly string _head;
        private readonly string _key;

        public LocalizedText(string head, string key)
        {
            _head = head;
            _key = key;
        }

        /// <summary>
        /// The caption's text (see <see cref="Localizer.T(string, string)"/>).
        /// </summary>
        public string Get()
        {
            return Localizer.T(_head, _key);
        }
    }
}
