using System;
using System.ComponentModel;
using BRARENEX.Web.Common;

namespace BRARENEX.Web.Framework.Security.ContentFiltering
{
    /// <summary>
    /// Display name taken from the captions the pages also use on the client side: the key
    /// "page__field" names the caption "field" of the resource set "page".
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class ClientSideDisplayNameAttribute : DisplayNameAttribute
    {
        private const string Separator = "__";
        private readonly string _key;

        public ClientSideDisplayNameAttribute(string key)
        {
            _key = key;
        }

        public override string DisplayName
        {
            get
            {
                var index = _key.IndexOf(Separator, StringComparison.Ordinal);
                if (index < 0)
                {
                    return _key;
                }

                return Localizer.T(_key.Substring(0, index), _key.Substring(index + Separator.Length));
            }
        }
    }
}
