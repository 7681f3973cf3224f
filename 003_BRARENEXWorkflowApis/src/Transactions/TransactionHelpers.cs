using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// Conversions the transactions share for the values they keep as JSON text in one column.
    /// </summary>
    public static class TransactionHelpers
    {
        /// <summary>
        /// The value kept as JSON text (null when there is none).
        /// </summary>
        public static object ConvertJsondataToObject(string jsonData)
        {
            return string.IsNullOrEmpty(jsonData) ? null : JToken.Parse(jsonData);
        }

        /// <summary>
        /// The value as JSON text to keep (null for none).
        /// </summary>
        public static string JsonDataFromOject(object data)
        {
            return data == null ? null : JsonConvert.SerializeObject(data);
        }
    }
}
