namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Keys of the general captions (resource set "BRARENEX.Common.Resources.Caption.language").
    /// </summary>
    public static class LocalizationKeyConstants
    {
        /// <summary>
        /// The caption key of the label <paramref name="key"/> of the group <paramref name="head"/>:
        /// "head_key" (e.g. "Common-Labels_JS24"), to be passed to <see cref="Localizer.Localize"/>.
        /// </summary>
        public static string GetByKey(string head, string key)
        {
            return head + "_" + key;
        }
    }
}
