using System.Collections.Generic;
using Fenvodex.Utils;
using Windows.UI.Popups;
using Fenvodex.Models;
using Newtonsoft.Json;
using Fenvodex.Extensions;
using Fenvodex.Services;

namespace Fenvodex.Static
{
    /// <summary>
    /// Wrapper around the default magazines file bundled with the app.
    /// 
    /// Controls which of the recompmended magazines the user will be interested in
    /// </summary>
    class DefaultMagazines : StaticJsonFile<List<Magazine>>
    {
        #region Singleton
        static readonly DefaultMagazines _instance = new DefaultMagazines("default-magazines.json");
        public static DefaultMagazines Instance { get { return _instance; } }
        #endregion /Singleton
        #region Constructors
        /// <summary>
        /// Bundled-only, so Load skips the remote fetch and reads only the cached or packaged file.
        /// </summary>
        public DefaultMagazines(string jsonFileName) : base(jsonFileName, true) { }
        #endregion /Constructors

        #region Utilities
        public IList<Magazine> Magazines
        {
            get
            {
                if (Json != null)
                {
                    // Returns the loaded list itself rather than a copy, so changes made by
                    // callers alter the shared data.
                    return Json;
                }
                return null;
            }
        }
        #endregion /Utilities
    }
}
