/*
 * Extension for reading an optional string field from a JSON object.
 */
namespace Fenvodex.Extensions
{
    using System;
    using System.Text;
    using Windows.Data.Json;

    public static class JsonExtensions
    {
        /// <summary>
        /// Returns null when the key is missing or its value isn't a string, so callers can't tell
        /// these cases apart.
        /// </summary>
        public static string GetStringOrNull(this JsonObject jsonObject, string key)
        {
            if (jsonObject.ContainsKey(key) && jsonObject[key].ValueType == JsonValueType.String)
            {
                return jsonObject[key].GetString();
            }

            return null;
        }
    }
}
