using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace BRARENEX.Common.Logging
{
    /// <summary>
    /// One structured log entry of a transaction call: the input it was given, then the values and
    /// steps the call adds as it goes; written out once at the end (Logger.Log(log)).
    /// </summary>
    public class LogDto
    {
        #region Properties

        public string Source { get; set; }

        public string Method { get; set; }

        public object Input { get; private set; }

        public List<KeyValuePair<string, object>> Values { get; } = new List<KeyValuePair<string, object>>();

        #endregion

        #region Ctor

        public LogDto(object input)
        {
            Input = input;
        }

        #endregion

        #region Methods

        /// <summary>
        /// A step of the call, with no value.
        /// </summary>
        public void AddValue(string step)
        {
            Values.Add(new KeyValuePair<string, object>(step, null));
        }

        public void AddValue(string name, object value)
        {
            Values.Add(new KeyValuePair<string, object>(name, value));
        }

        public override string ToString()
        {
            return string.Format("{0}.{1} {2} {3}", Source, Method, JsonConvert.SerializeObject(Input),
                string.Join(", ", Values.Select(v => v.Value == null ? v.Key : v.Key + "=" + JsonConvert.SerializeObject(v.Value))));
        }

        #endregion
    }
}
