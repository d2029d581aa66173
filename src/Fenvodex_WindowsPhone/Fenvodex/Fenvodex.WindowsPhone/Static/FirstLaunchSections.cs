using System.Collections.Generic;
using System.Linq;
using Fenvodex.Utils;
using Windows.UI.Popups;
using Fenvodex.Models;
using Newtonsoft.Json;
using Fenvodex.Strings;

namespace Fenvodex.Static
{
    /// <summary>
    /// Wrapper around the first launch sections file.
    /// </summary>
    class FirstLaunchSections : StaticJsonFile<FirstLaunchModel>
    {
        #region Singleton
        static readonly FirstLaunchSections _instance = new FirstLaunchSections("firstLaunchSections-zh.json");
        public static FirstLaunchSections Instance { get { return _instance; } }
        #endregion /Singleton
        #region Constructors
        /// <summary>
        /// Bundled-only, so Load reads the local cache or the packaged file and never starts the
        /// remote fetch itself.
        /// </summary>
        public FirstLaunchSections(string jsonFileName) : base(jsonFileName, true) { }
        #endregion /Constructors

        #region Utilities
        /// <summary>
        /// The set of items to give the user to choose between in this first launch era
        /// </summary>
        public IList<FirstLaunchSection> SectionsToChooseFrom
        {
            get
            {
                // Null until a load has produced JSON. The list returned is the one inside Json,
                // not a copy.
                if (Json != null)
                {
                    return Json.SectionsToChooseFrom;
                }
                return null;
            }
        }

        /// <summary>
        /// The list of magazines that the topic picker will display as drawn from all of the sections
        /// e.g sections have a list of defaultTopicIds and so a union is performed on this list of ids
        /// and then all the known magazines list is looked up and given back as a total list for display
        /// </summary>
        public IList<FirstLaunchSection> TopicPickerDefaultSections
        {
            // The getter returns the stored section list unchanged. No union or magazine lookup
            // happens here.
            get
            {
                if (Json != null)
                {
                    return Json.TopicPickerDefaultSections;
                }
                return null;
            }
        }
        #endregion /Utilities
    }
}
