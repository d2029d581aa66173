using System.Collections.Generic;
using System.Linq;
using Fenvodex.Utils;
using Windows.UI.Popups;
using Fenvodex.Models;
using Newtonsoft.Json;

namespace Fenvodex.Static
{
    /// <summary>
    /// Wrapper around the topic picker topics file.
    /// </summary>
    public class FirstLaunchTopicInfo : StaticJsonFile<FirstLaunchTopic>
    {
        #region Singleton
        static readonly FirstLaunchTopicInfo _instance = new FirstLaunchTopicInfo("first-launch-topic-info.json");
        public static FirstLaunchTopicInfo Instance { get { return _instance; } }
        #endregion /Singleton
        #region Constructors
        /// <summary>
        /// No bundled-only flag, so Load also fetches a remote copy, which then outranks the cached
        /// and packaged ones.
        /// </summary>
        public FirstLaunchTopicInfo(string jsonFileName) : base(jsonFileName) { }
        #endregion /Constructors

        #region Utilities
        /// <summary>
        /// Null until some source has loaded. The list may itself be null if the JSON lacks the
        /// field.
        /// </summary>
        public IList<Topic> AlwaysFirstTrancheTopics
        {
            get
            {
                if (Json != null)
                {
                    return Json.alwaysFirstTrancheTopics;
                }
                return null;
            }
        }

        /// <summary>
        /// Topics to show after the topics on the first tranch of topics for the new user
        /// have been shown.
        /// </summary>
        public IList<Topic> SecondTrancheTopics
        {
            get
            {
                if (Json != null)
                {
                    return Json.secondTrancheTopics;
                }
                return null;
            }
        }
        /// <summary>
        /// Topics to show after the second tranche topics for the new user
        /// have been added to the users feed.
        /// </summary>
        public IList<Topic> ThirdTrancheTopics
        {
            get
            {
                if (Json != null)
                {
                    return Json.thirdTrancheTopics;
                }
                return null;
            }
        }
        /// <summary>
        /// A hierarchical set of topics to browse from.
        /// </summary>
        public IList<TopicGroup> TopicHierarchy
        {
            // Reflects whichever source currently wins, so a completed remote load can change the
            // hierarchy returned between calls.
            get
            {
                if (Json != null)
                {
                    return Json.topicHierarchy;
                }
                return null;
            }
        }
        #endregion /Utilities
    }
}
