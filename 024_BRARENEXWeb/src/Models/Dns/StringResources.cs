using BRARENEX.Web.Common;

namespace BRARENEX.Web.Models.Dns
{
    /// <summary>
    /// Texts of the DNS zone types, one per zone type code, from the "dns-zone" captions; a
    /// property's name is its caption key.
    /// </summary>
    public static class StringResources
    {
        private const string ResourceSet = "dns-zone";

        public static string as_word
        {
            get { return Get("as_word"); }
        }

        public static string gc
        {
            get { return Get("gc"); }
        }

        public static string mc
        {
            get { return Get("mc"); }
        }

        public static string vc
        {
            get { return Get("vc"); }
        }

        public static string fwz
        {
            get { return Get("fwz"); }
        }

        public static string mwz
        {
            get { return Get("mwz"); }
        }

        public static string mg1
        {
            get { return Get("mg1"); }
        }

        public static string mg2
        {
            get { return Get("mg2"); }
        }

        public static string ax
        {
            get { return Get("ax"); }
        }

        public static string gd
        {
            get { return Get("gd"); }
        }

        public static string md
        {
            get { return Get("md"); }
        }

        public static string vd
        {
            get { return Get("vd"); }
        }

        public static string udw
        {
            get { return Get("udw"); }
        }

        public static string mw
        {
            get { return Get("mw"); }
        }

        public static string vm
        {
            get { return Get("vm"); }
        }

        public static string vh
        {
            get { return Get("vh"); }
        }

        public static string st
        {
            get { return Get("st"); }
        }

        public static string my
        {
            get { return Get("my"); }
        }

        public static string rd
        {
            get { return Get("rd"); }
        }
        private static string Get(string key)
        {
            return Localizer.T(ResourceSet, key);
        }
    }
}
