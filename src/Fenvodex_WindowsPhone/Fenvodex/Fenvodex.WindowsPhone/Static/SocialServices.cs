/*
 * Exposes per-service settings from a "services" array in the loaded JSON, where each entry is
 * keyed by its "id". Once the base loader finishes, OnLoadComplete indexes the entries into a
 * dictionary and an ordered list of ids. Get reads from that index and scans the raw JSON only
 * when the index lacks the service.
 */
using Fenvodex.Services;
using Fenvodex.Utils;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace Fenvodex.Static
{
    /// <summary>
    /// Wrapper around the social service json file.
    /// </summary>
    class SocialServices : StaticJsonFile<JToken>
    {
        #region Singleton
        static readonly SocialServices _instance = new SocialServices("services.json");
        public static SocialServices Instance { get { return _instance; } }
        #endregion /Singleton

        #region Variables
        Dictionary<string, JToken> servicesConfig;
        public IList<string> ServicesList;
        #endregion Variables

        #region Constructors
        public SocialServices(string jsonFileName) : base(jsonFileName) { }
        #endregion /Constructors

        #region Overrides
        protected override void OnLoadComplete()
        {
            // Both collections are rebuilt from scratch on every load, so ids from an earlier load
            // don't linger; a repeated id makes Dictionary.Add throw.
            servicesConfig = new Dictionary<string, JToken>();
            ServicesList = new List<string>();
            if (Json != null)
            {
                if (Json["services"] != null)
                {
                    foreach (var obj in Json["services"])
                    {
                        servicesConfig.Add(obj["id"].ToString(), obj);
                        // ServicesList keeps the ids in the order they appear in the JSON.
                        ServicesList.Add(obj["id"].ToString());
                    }
                }
            }
        }
        #endregion /Overrides

        #region Utilities
        public dynamic Get(string serviceName, string key, object defaultValue)
        {
            if (servicesConfig != null && servicesConfig.ContainsKey(serviceName))
            {
                var service = servicesConfig[serviceName];
                // If the service is indexed but has no such key, this falls through to
                // defaultValue without scanning the JSON.
                if (service[key] != null)
                {
                    return service[key];
                }
            }
            else if (Json != null)
            {
                if (Json["services"] != null)
                {
                    foreach (var obj in Json["services"])
                    {
                        if (obj["id"] != null && obj[key] != null && string.Equals(obj["id"].ToString(), serviceName))
                        {
                            return obj[key];
                        }
                    }
                }
            }
            return defaultValue;
        }
        #endregion /Utilities
    }
}
