using Fenvodex.Device;
using Fenvodex.Utils;
using Windows.ApplicationModel.Resources;
using Windows.UI.Xaml.Resources;

namespace Fenvodex.Strings
{
    /// <summary>
    /// As a CustomXamlResourceLoader, XAML CustomResource lookups reach GetResource, which resolves
    /// them the same way as Get.
    /// </summary>
    class ClientStrings : CustomXamlResourceLoader
    {
        #region Singleton
        static readonly ClientStrings _instance = new ClientStrings();
        public static ClientStrings Instance { get { return _instance; } }
        #endregion /Singleton

        #region Variables
        ResourceLoader resources;
        string lastDetectedLanguage;
        #endregion /Variables

        #region Constructors
        public ClientStrings()
        {
        }
        #endregion /Constructors

        public string Get(string key)
        {
            // The Client resource map is loaded on first use and reloaded whenever the device
            // language differs from the last call.
            if (resources == null || CheckLocaleChanged())
            {
                resources = ResourceLoader.GetForViewIndependentUse("Client");
            }
            //Replace raw strings with a line break with a carriage return, standardize and prepare for str.format
            return resources.GetString(key).Replace("\\n", "\r\n");
        }

        protected override object GetResource(string resourceId, string objectType, string propertyName, string propertyType)
        {
            return Get(resourceId);
        }

        public string Format(string formatKey, params object[] arguments)
        {
            string result = string.Empty;
            string format = Get(formatKey);
            try
            {
                // A format string with malformed braces or more placeholders than arguments
                // throws. The warning is then logged and an empty string returned.
                result = string.Format(format, arguments);
            }
            catch (System.Exception e)
            {
                Logger.Warn("Exception caught formatting {0} with arguments {1}: {2}", formatKey, arguments, e);
            }
            return result;
        }

        /// <summary>
        /// Handles situations where you need to display a number with a noun because in some languages, such as
        /// Russian, there are different countable forms of the noun, dependent on the number.
        /// </summary>
        /// <param name="value">The number (ex: 0, 1, 2, 3)</param>
        /// <param name="singularKey">The resource key of the singular form of the word for "value = 1"</param>
        /// <param name="pluralKey">The resource key of the plural for of the word for all values other than "value = 1"</param>
        /// <returns>A localized string representing the number with the verb in correct grammatical form.</returns>
        public string Number(int value, string singularKey, string pluralKey)
        {
            // Only exactly 1 takes the singular key. Zero, negatives and every other count use the
            // plural; for example, Number(0, ...) formats pluralKey.
            var key = value == 1 ? singularKey : pluralKey;
            // The count is passed as placeholder {0}.
            return Format(key, value);
        }

        /// <summary>
        /// The first call only records the language and returns false. Later calls return true once
        /// per change, then record the new value.
        /// </summary>
        bool CheckLocaleChanged()
        {
            if (string.IsNullOrEmpty(lastDetectedLanguage))
            {
                lastDetectedLanguage = DeviceInfo.Language;
            }
            var returnValue = lastDetectedLanguage != DeviceInfo.Language;
            lastDetectedLanguage = DeviceInfo.Language;
            return returnValue;
        }
    }
}
