using Fenvodex.Utils;
using Windows.UI.Popups;
using Fenvodex.Models;
using Newtonsoft.Json;
using Fenvodex.Extensions;
using Fenvodex.Services;
using Windows.ApplicationModel.Resources;
using Windows.System.UserProfile;
using Fenvodex.Device;
using Windows.ApplicationModel;
using Windows.Storage;
using Newtonsoft.Json.Linq;

namespace Fenvodex.Static
{
    /// <summary>
    /// Wrapper around the app config file.
    /// 
    /// Values defined for the device idiom take precedence over values defined for all platforms.
    /// </summary>
    class AppConfig : StaticJsonFile<JToken>
    {
        #region Singleton
        /// <summary>
        /// Only one instance is built per process, so every caller shares the same loaded JSON.
        /// </summary>
        static readonly AppConfig _instance = new AppConfig("config.json");
        public static AppConfig Instance { get { return _instance; } }
        #endregion /Singleton
        #region Constructors
        public AppConfig(string jsonFileName) : base(jsonFileName) { }
        #endregion /Constructors

        /// <summary>
        /// Returns null when the key is defined neither under the device idiom nor at the top
        /// level.
        /// </summary>
        public dynamic Get(string key) { return Get(key, null); }

        /// <summary>
        /// When the key is found, the raw JToken is returned. Otherwise defaultValue comes back
        /// unchanged, so callers can receive two different types.
        /// </summary>
        public dynamic Get(string key, object defaultValue)
        {
            if (Json != null)
            {
                // 1. check under the specific idiom definition first
                if (Json["idioms"] != null && 
                    Json["idioms"][DeviceInfo.IdiomName] != null &&
                    Json["idioms"][DeviceInfo.IdiomName][key] != null)
                {
                    // An idiom entry wins even when its JSON value is null, because the indexer
                    // then returns a null-typed token rather than C# null.
                    return Json["idioms"][DeviceInfo.IdiomName][key];
                }
                // 2. check for platform=all definition
                if (Json[key] != null)
                {
                    return Json[key];
                }
            }
            return defaultValue;
        }
    }
}
