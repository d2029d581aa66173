/*
 * Builds share details from a dictionary sent by the web app. The four text properties are looked
 * up by key and cast with as, so a missing key or a non-string value leaves that property null.
 */
using System.Collections.Generic;
using Windows.Data.Json;

namespace Fenvodex.Web 
{
    public class WebAppShareContent
    {
        public string Url { get; private set; }
        public string Title { get; private set; }
        public string Description { get; private set; }
        public string UsageCategory { get; private set; }
        public Dictionary<string, object> UsageData { get; private set; }
 
        private static string k_ShareContentUrl = "url";
        private static string k_ShareContentTitle = "title";
        private static string k_ShareContentDescription= "description";
        private static string k_ShareContentUsageCategory = "usageCategory";
        private static string k_ShareContentUsageData = "usageData";
 
        /// <summary>
        /// webAppObject must not be null, since ContainsKey is called on it directly. Setters are
        /// private, so these values are fixed here.
        /// </summary>
        public WebAppShareContent(Dictionary<string, object> webAppObject)
        {
            Url = webAppObject.ContainsKey(k_ShareContentUrl) ? webAppObject[k_ShareContentUrl] as string : null;
            
            Title = webAppObject.ContainsKey(k_ShareContentTitle) ? webAppObject[k_ShareContentTitle] as string : null;
 
            Description = webAppObject.ContainsKey(k_ShareContentDescription) ? webAppObject[k_ShareContentDescription] as string : null;
 
            UsageCategory = webAppObject.ContainsKey(k_ShareContentUsageCategory) ? webAppObject[k_ShareContentUsageCategory] as string : null;

            // A key whose value isn't a JsonObject passes null to the converter instead of
            // throwing.
            UsageData = webAppObject.ContainsKey(k_ShareContentUsageData) ? JavaScriptBridge.ConvertJsonObjectToDictionary(webAppObject[k_ShareContentUsageData] as JsonObject) : null;
        }
    }
}
