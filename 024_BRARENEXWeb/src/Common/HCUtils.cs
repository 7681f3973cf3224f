using System;
using System.Net.NetworkInformation;

namespace BRARENEX.Web.Common
{
    public static class HCUtils
    {
        #region Public methods

        #region TryXParse

        /// <summary>
        /// Safe Int32.Parse().
        /// </summary>
        /// <param name="obj">The object to convert.</param>
        /// <returns></returns>
        public static Int32 TryInt32Parse(object obj)
        {
            return 0;
        }



        /// <summary>
        /// Safe bool.Parse().
        /// </summary>
        /// <param name="obj">The object to convert.</param>
        /// <returns></returns>
        public static bool TryBooleanParse(object obj)
        {
            bool b;
            var s = TryStringParse(obj);
            // The text must read "true" or "false", case ignored; "1", "yes" and null all give
            // false.
            if (!String.IsNullOrEmpty(s) && bool.TryParse(s, out b))
            {
                return b;
            }
            else
            {
                return new bool();
            }
        }





        /// <summary>
        /// Safe object.ToString().
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string TryStringParse(object obj)
        {
            // Using `as` will not cast nulls and will handle a `virtual`-ed ToString.
            string s = obj as string;
            // An empty string falls through and is returned as null, not as an empty string.
            if (!String.IsNullOrEmpty(s))
                return s;
            // Other objects use their own ToString, so a boxed 5 yields "5".
            if (obj != null && !(obj is string))
                return obj.ToString();
            return null;
        }

        /// <summary>
        /// Safe DateTime.TryParse().
        /// </summary>
        /// <param name="obj">Object.ToString(). Must be in a valid DateTime format.</param>
        /// <returns>DateTime.MinValue if conversion failed.</returns>
        public static DateTime TryDateParse(object obj, string dateFormate = "")
        {

            DateTime result;

            var s = TryStringParse(obj);

            if (!String.IsNullOrEmpty(s))
            {
                // Parsing follows the current culture; dateFormate is never read.
                if (DateTime.TryParse(s, out result))
                {
                    return result;
                }
            }
            // Failed or empty input yields DateTime.MinValue, which callers must check for.
            return new DateTime();
        }

      

        #endregion

       

        #endregion
    }
}
