using System;
using Newtonsoft.Json;

namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// Reads booleans that arrive as JSON booleans, numbers (0 is false, anything else true) or
    /// text ("true"/"false", "yes"/"no", "on"/"off", "1"/"0", any case); writes plain JSON
    /// booleans.
    /// </summary>
    public class BooleanJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(bool) || objectType == typeof(bool?);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            switch (reader.TokenType)
            {
                case JsonToken.Null:
                    return objectType == typeof(bool?) ? (object)null : false;
                case JsonToken.Boolean:
                    return (bool)reader.Value;
                case JsonToken.Integer:
                case JsonToken.Float:
                    return Convert.ToDecimal(reader.Value) != 0;
                case JsonToken.String:
                    var text = ((string)reader.Value ?? string.Empty).Trim().ToLowerInvariant();
                    switch (text)
                    {
                        case "true":
                        case "yes":
                        case "on":
                        case "1":
                            return true;
                        case "":
                            return objectType == typeof(bool?) ? (object)null : false;
                        case "false":
                        case "no":
                        case "off":
                        case "0":
                            return false;
                    }

                    break;
            }

            throw new JsonSerializationException(string.Format("Cannot read {0} '{1}' as a boolean.", reader.TokenType, reader.Value));
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue((bool)value);
        }
    }
}
