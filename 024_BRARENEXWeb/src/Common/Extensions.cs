/*
 * Extension and formatting helpers for the web layer. Dates use the display patterns from
 * ConfigValues, quantities show zero as "Excluded", numbers get ordinals, and decimals get two
 * places. Other helpers look up values in detail and configuration lists, parse enums, count
 * pages, flatten MVC model-state errors into one text per field, and send the browser to
 * /Auth/Index on a 401 or 403 back-end reply.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Common.ConfigUtils;
using BRARENEX.Web.Models.Notification;
using BRARENEX.Web.Models.Shared;
using System.Data;
using System.Collections;

#endregion

namespace BRARENEX.Web.Common
{
    public static class Extensions
    {
        public static string ToQueryString(this object obj, bool hashIt = false)
        {
            return null;            
        }

        /// <summary>
        /// True for a null, empty or blank text.
        /// </summary>
        public static bool IsNullOrWhiteSpace(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        public static decimal Format(this decimal val)
        {
            // Rounds half away from zero instead of the default banker's rounding, so 2.345 gives
            // 2.35 and -2.345 gives -2.35.
            var val1 = Math.Round(val, 2, MidpointRounding.AwayFromZero);
            return Convert.ToDecimal(val1);
        }



        public static decimal ToHCDecimalFormat(this decimal val)
        {
            // Prints with two places and parses back, invariant culture on both sides, so the
            // period separator round-trips whatever the thread culture. The result keeps a scale
            // of two, so 2.5 comes back as 2.50.
            var val1 = Convert.ToDecimal(String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.00}", val), System.Globalization.CultureInfo.InvariantCulture);
            return val1;
        }

        public static string ToHCDateString(this DateTime? date, bool showTime = false)
        {
            // A null date gives null rather than an empty text.
            if (date != null)
            {

                // With showTime the configured time pattern is appended after a space to the date
                // pattern and both are applied in one ToString call.
                var timeFormate = showTime == true ? " " + ConfigValues.Instance.DisplayTimeFormat : "";
                return Convert.ToDateTime(date).ToString(ConfigValues.Instance.DisplayDateFormat + timeFormate);

            }
            else
            {
                return null;
            }
        }

        public static string ToHCDateString(this DateTime date, bool showTime = false)
        {
            var timeFormate = showTime == true ? " " + ConfigValues.Instance.DisplayTimeFormat : "";
            return date.ToString(ConfigValues.Instance.DisplayDateFormat + timeFormate);
        }

        public static string ToHCQty(this int qty, bool zeroAsExcluded = true)
        {
            // Only zero becomes "Excluded", and only while zeroAsExcluded is true; negatives print
            // as numbers.
            if (zeroAsExcluded == true && qty == 0)
            {
                return ("Excluded");
            }
            else
            {
                return qty.ToString();
            }

        }
        public static void EnsureValidAccess(this HttpResponseMessage response)
        {
            // Every other status is left for the caller. The redirect goes through
            // HttpContext.Current, so this only works inside a request.
            if ((response.StatusCode == HttpStatusCode.Unauthorized) || (response.StatusCode == HttpStatusCode.Forbidden))
            {
                
                HttpContext.Current.Response.Redirect("/Auth/Index");
                
            }
        }

        public static MvcHtmlString Concat(this MvcHtmlString first, params MvcHtmlString[] strings)
        {
            // The parts are joined as raw HTML with no further encoding.
            var concat = new StringBuilder(first.ToHtmlString());
            foreach (var s in strings) concat.Append(s.ToHtmlString());
            return new MvcHtmlString(concat.ToString());
        }


        public static string ToOrdinal(this int number)
        {
            const string TH = "th";
            // The text is taken before the modulo, so the full number is kept: 112 gives "112th",
            // 21 gives "21st" and 103 gives "103rd".
            string s = number.ToString();
            // Negative and zero have no ordinal representation
            if (number < 1) return s;

            number %= 100;
            if ((number >= 11) && (number <= 13))
            {
                return s + TH;
            }
            switch (number % 10)
            {
                case 1: return s + "st";
                case 2: return s + "nd";
                case 3: return s + "rd";
                default: return s + TH;
            }
        }

        public static string Find(this IList<DetailKeyValuePairModel> detailList, string key)
        {
            // A null list counts as empty. The first match wins, and no match gives null.
            return (detailList ?? new List<DetailKeyValuePairModel>()).FirstOrDefault(i => i.Key == key || i.Key == key)?.Value;
        }
        public static string GetValue(this IList<ConfigurationItemModel> list, string settingname)
        {
            // Gives the first matching item's metadata value, or null when no SystemName matches.
            return list.Where(m => m.SystemName == settingname).Select(m => m.ItemMetaData.Value).FirstOrDefault();
        }


        public static Task<HttpResponseMessage> DeleteAsJsonAsync<T>(this HttpClient httpClient, string requestUri, T data)
        {
            return null;



        }

        /// <summary>
        /// The enum value named by the text (case ignored); default(T) when the text names none.
        /// </summary>
        public static T ToEnum<T>(this string value) where T : struct
        {
            T result;
            // IsDefined rejects numeric text that parses to no named member, such as "99", which
            // then gives default(T).
            return Enum.TryParse(value, true, out result) && Enum.IsDefined(typeof(T), result) ? result : default(T);
        }

        /// <summary>
        /// The number of pages the rows fill, pageSize a page.
        /// </summary>
        public static int CalculatePageCount(this int totalRecords, int pageSize)
        {
            // Rounds up: 25 rows at 10 a page is 3 pages and 0 rows is 0, while a zero or negative
            // page size gives 1.
            return pageSize <= 0 ? 1 : (int)Math.Ceiling(totalRecords / (double)pageSize);
        }

        /// <summary>
        /// The model state's errors, field by field (a field's messages in one text), as the forms show them.
        /// </summary>
        public static Dictionary<string, string> ToHCErrors(this ModelStateDictionary modelState)
        {
            // Fields without errors are left out, and a field's messages are joined with single
            // spaces.
            return modelState.Where(m => m.Value.Errors.Count > 0).ToDictionary(m => m.Key, m => string.Join(" ", m.Value.Errors.Select(e => e.ErrorMessage)));
        }
    }

}
