// Stand-in for the JsonFx JSON library (JsonFx.Json), which no registry here serves: it hands on to
// Newtonsoft.Json. Empty text gives the default; read into object or Dictionary<string, object>, an
// object comes back as Dictionary<string, object>, an array as object[], a whole number as int where
// it fits, else long.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace JsonFx.Json
{
    public class JsonReader
    {
        private static readonly JsonSerializerSettings settings = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };

        public static T Deserialize<T>(string value)
        {
            if (string.IsNullOrEmpty(value))
                return default(T);
            if (typeof(T) == typeof(object) || typeof(T) == typeof(Dictionary<string, object>))
            {
                var reader = new JsonTextReader(new StringReader(value)) { DateParseHandling = DateParseHandling.None };
                return (T)Plain(JToken.ReadFrom(reader));
            }
            return JsonConvert.DeserializeObject<T>(value, settings);
        }

        private static object Plain(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Object:
                    return ((JObject)token).Properties().ToDictionary(p => p.Name, p => Plain(p.Value));
                case JTokenType.Array:
                    return token.Select(Plain).ToArray();
                case JTokenType.Integer:
                    long number = token.Value<long>();
                    return number >= int.MinValue && number <= int.MaxValue ? (object)(int)number : number;
                case JTokenType.Null:
                    return null;
                default:
                    return ((JValue)token).Value;
            }
        }
    }

    public class JsonWriter
    {
        public static string Serialize(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
