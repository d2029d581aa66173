using System;
using System.Collections.Generic;
using System.Text;
using Fenvodex.Utils;
using Windows.UI.Popups;
using Fenvodex.Models;
using Newtonsoft.Json;
using Fenvodex.Extensions;
using Fenvodex.Services;
using Windows.ApplicationModel.Resources;
using Windows.System.UserProfile;
using Fenvodex.Strings;

namespace Fenvodex.Static
{
    /// <summary>
    /// Wrapper around the content guide config file.
    /// 
    /// Drives the structure of the content guide.
    /// </summary>
    class ContentGuide : StaticJsonFile<ContentGuideModel>
    {
        #region Singleton
        static readonly ContentGuide _instance = new ContentGuide("contentGuide.json");
        public static ContentGuide Instance { get { return _instance; } }
        #endregion /Singleton
        #region Constructors
        public ContentGuide(string jsonFileName) : base(jsonFileName) { }
        #endregion /Constructors

        #region Overrides
        /// <summary>
        /// Extra overrides for the content guide JSON request. Depending on the user's current edition
        /// may need to include locale and lang info to get the remote json file with the custom edition.
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<string, object> GetRemoteQueryStringParams()
        {
            // Start from the shared app params, so an edition override only changes the keys set
            // below.
            var @params = base.GetRemoteQueryStringParams();

            // Both settings must be non-empty for the override to apply. Setting only one of them
            // leaves the default params untouched.
            var contentGuideEditionLocale = LocalSettings.Instance.GetString(LocalSettingsKey.ContentGuideEditionLocale);
            var contentGuideEditionLanguage = LocalSettings.Instance.GetString(LocalSettingsKey.ContentGuideEditionLanguage);
            // if user is overridding the content guide to preview how another edition will look then
            // use the locale of that edition to fetch the JSON.
            if (!String.IsNullOrEmpty(contentGuideEditionLocale) && !String.IsNullOrEmpty(contentGuideEditionLanguage))
            {
                // Assigning by key overwrites any value the base params already carry under these
                // names.
                @params["lang"] = contentGuideEditionLanguage;
                @params["locale"] = contentGuideEditionLocale;
                // locale_cg carries the same edition locale as locale.
                @params["locale_cg"] = contentGuideEditionLocale;
            }
            return @params;
        }
        #endregion /Overrides

        #region Utilities
        /// <summary>
        /// Null until some source has loaded. After that it is the editions list of whichever copy
        /// Json currently prefers.
        /// </summary>
        public IList<ContentGuideEdition> Editions
        {
            get
            {
                if (Json != null)
                {
                    return Json.editions;
                }
                return null;
            }
        }

        /// <summary>
        /// This dictates the section Groups and their sections to display in the content guide.
        /// </summary>
        public IList<ContentGuideSectionGroup> Sections
        {
            get
            {
                if (Json != null)
                {
                    return Json.sections;
                }
                return null;
            }
        }
        #endregion /Utilities
    }
}
