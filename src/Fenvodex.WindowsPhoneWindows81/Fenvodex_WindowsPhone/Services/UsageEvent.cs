using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Fenvodex.Services
{
    /// <summary>
    /// One usage event, queued (and persisted) by Usage until it is sent to the usage server.
    /// </summary>
    [DataContractAttribute]
    [KnownType(typeof(Dictionary<string, object>))]
    [KnownType(typeof(List<Dictionary<string, object>>))]
    class UsageEvent
    {
        public const string ActionKey = "action";
        public const string CategoryKey = "category";
        public const string DataKey = "data";
        public const string SessionIdKey = "session_id";
        public const string PropertiesKey = "properties";

        /// <summary>
        /// The name of the event, eg: "viewed"
        /// </summary>
        [DataMemberAttribute]
        public string Action { get; set; }

        /// <summary>
        /// The category of the event, eg: "section"
        /// </summary>
        [DataMemberAttribute]
        public string Category { get; set; }

        [DataMemberAttribute]
        public Dictionary<string, object> Data { get; set; }

        [DataMemberAttribute]
        public string SessionId { get; set; }

        /// <summary>
        /// The event as sent to the usage server: action, category, data and session id,
        /// with the user and device properties that every Flap request carries.
        /// </summary>
        public Dictionary<string, object> GetBody()
        {
            return new Dictionary<string, object>
            {
                { ActionKey, Action },
                { CategoryKey, Category },
                { DataKey, Data ?? new Dictionary<string, object>() },
                { SessionIdKey, SessionId },
                { PropertiesKey, Flap.GetDefaultParams() }
            };
        }
    }
}
