/*
 * Hands out one image picked at random from the defaultImages list of whichever JSON the base
 * loader currently prefers.
 */
using Fenvodex.Models;
using Fenvodex.Utils;
using System;
using System.Linq;

namespace Fenvodex.Static
{
    /// <summary>
    /// Wrapper around the default fallback images for first lanunch topics if no providerImages or rightImages are available.
    /// </summary>
    class TopicDefaultFallbackImages : StaticJsonFile<TopicDefaultFallbackImagesModel>
    {
        #region Singleton
        static readonly TopicDefaultFallbackImages _instance = new TopicDefaultFallbackImages("topic-default-fallback-images.json");
        public static TopicDefaultFallbackImages Instance { get { return _instance; } }
        #endregion /Singleton

        #region Variables
        /// <summary>
        /// Created on the first call and then reused, so later picks draw from one random sequence.
        /// </summary>
        Random _rand;
        #endregion Variables
        #region Constructors
        public TopicDefaultFallbackImages(string jsonFileName) : base(jsonFileName) { }
        #endregion /Constructors

        #region Utilities
        public Image GetRandomImage()
        {
            if (Json != null && Json.defaultImages != null)
            {
                if (_rand == null)
                {
                    _rand = new Random();
                }
                // The upper bound of Next is exclusive, so a list of 3 images gives an index of 0,
                // 1 or 2.
                return Json.defaultImages[_rand.Next(0, Json.defaultImages.Count)];
            }
            // Null when nothing has loaded yet or the JSON has no defaultImages list.
            return null;
        }
        #endregion /Utilities
    }
}
