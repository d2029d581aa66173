using System;
using System.Collections.Generic;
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
    /// Wrapper around the dynamicStrings.json file.  This is primarily used for content
    /// guide headers and footers.
    /// </summary>
    class DynamicStrings : StaticJsonFile<JToken>
    {
        #region Singleton
        static readonly DynamicStrings _instance = new DynamicStrings("dynamicStrings.json");
        public static DynamicStrings Instance { get { return _instance; } }
        #endregion /Singleton
        #region Constructors
        public DynamicStrings(string jsonFileName) : base(jsonFileName) { }
        #endregion /Constructors

        #region Utilities
        /// <summary>
        /// Looks up the string for the key in the user's preferred language, falling back to English.
        /// </summary>
        public string Get(string key)
        {
            if (Json != null)
            {
                // First, we need to look up the resource language
                var language = GlobalizationPreferences.Languages[0];
                // Candidates run from most to least specific. For example, pt-BR gives pt-BR,
                // pt-BR, pt_BR, pt, pt, en. Duplicates are harmless because the first hit returns.
                var languages = new List<string>();
                if (!String.IsNullOrEmpty(language))
                {
                    languages.Add(language);
                    languages.Add(language.Replace("_", "-"));
                    languages.Add(language.Replace("-", "_"));
                    if (language.Length > 3)
                    {
                        // Drops a three-character suffix such as -BR.
                        languages.Add(language.Substring(0, language.Length - 3));
                    }
                    if (language.Length >= 2)
                    {
                        languages.Add(language.Substring(0, 2));
                    }
                }
                // English is always the last candidate, whatever the preference list holds.
                languages.Add("en");

                foreach (var lang in languages)
                {
                    if (Json[lang] != null && Json[lang][key] != null)
                    {
                        return Json[lang][key].ToString();
                    }
                }           
            }
            // Returns an empty string, not null, when Json is missing or no candidate language has
            // the key.
            return "";
        }
        #endregion /Utilities
    }
}
