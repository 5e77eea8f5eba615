/*
 * Turns objects into URL query strings and looks up a property's JSON name, both following
 * System.Text.Json naming. ToQuerystring works by a JSON round trip, GetJsonProperty by reflection
 * on attributes, and the two share no state.
 */
using System.Text.Json.Serialization;
using System.Text.Json;
using System.Web;

namespace NFTMarket.Customer.Web.Shared.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Converts object to querystring ignores null properties
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ToQuerystring(this object obj)
        {
            string result = string.Empty;
            try
            {
                // The round trip gives keys as serialized, so JsonPropertyName names apply, and
                // values as JsonElement. A null obj serializes to null, so props is null and the
                // Where below throws.
                var props = JsonSerializer.Deserialize<IDictionary<string, object>>(JsonSerializer.Serialize(obj));
                // Nulls are dropped in both their C# and JSON forms, and then each key and value
                // text is URL-encoded. For example, {Page=2, Name=null, Tag="a b"} gives Page=2
                // and Tag=a+b, with strings written without quotes.
                var kvpair = props
                            .Where(prop => prop.Value != null && !(prop.Value is JsonElement element && element.ValueKind == JsonValueKind.Null))
                            .Select(x => HttpUtility
                            .UrlEncode(x.Key) + "=" + HttpUtility
                            .UrlEncode(x.Value.ToString())
                );
                // If the object has no non-null members, the result is an empty string.
                result = string.Join("&", kvpair);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Gets JSON property names from models with annotation [JsonPropertyName]. This is useful for searching
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public static string GetJsonProperty(this object obj, string propertyName)
        {
            string jsonProperty = string.Empty;
            var properties = obj.GetType().GetProperties();
            // The match is by exact, case-sensitive C# name; a read-only or unannotated property
            // gives an empty result.
            var targetProperty = properties.FirstOrDefault(x =>
                x.Name == propertyName &&
                x.CanWrite &&
                Attribute.IsDefined(x, typeof(JsonPropertyNameAttribute))
                );
            if (targetProperty != null)
            {
                // For example, Title marked [JsonPropertyName("title")] returns "title".
                foreach (var attribute in targetProperty.GetCustomAttributes(true))
                {
                    if (attribute is JsonPropertyNameAttribute nameAttribute)
                    {
                        jsonProperty = nameAttribute.Name;
                        break;
                    }
                }
            }
            return jsonProperty;
        }
    }
}
