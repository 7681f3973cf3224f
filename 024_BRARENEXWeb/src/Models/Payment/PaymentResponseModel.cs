/*
 * Carries a Url, raw response text and name-value Parameters, with no logic of its own.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Payment
{
    public class PaymentResponseModel : TemplateModel
    {
        public string Url { get; set; }
        public string ResponseData { get; set; }
        /// <summary>
        /// A list of pairs keeps its order and allows repeated keys, which a dictionary would not.
        /// </summary>
        public IList<KeyValuePair<string, string>> Parameters { get; set; }
    }
}
