/*
 * Stores typed app settings in one named sub-container of the app's local settings store and reads
 * them back, falling back to built-in defaults when nothing is stored. Every read goes through
 * Get. Get returns the stored value if the container holds the key. Otherwise GetDefault tries the
 * static DefaultValues table and then a resource string named after the enum member. The typed
 * getters coerce whatever comes back. Writes create the container on demand, and ClearOverrides
 * deletes the whole container, so every key reverts to its default.
 */
using System;
using System.Collections.Generic;
using Fenvodex.Services;
using Fenvodex.Utils;
using Windows.ApplicationModel.Resources;
using Windows.Storage;

namespace Fenvodex.Strings
{
    internal class LocalSettings
    {
        #region Singleton Implementation

        /// <summary>
        /// Created eagerly with the type. The constructor is public, so other instances can exist,
        /// but they all read and write the same ApplicationData.Current.LocalSettings store.
        /// </summary>
        private static readonly LocalSettings _instance = new LocalSettings();

        /// <summary>
        /// Properties accessor to get the one and only instance
        /// </summary>
        public static LocalSettings Instance { get { return _instance; } }

        #endregion

        #region Constructor

        public LocalSettings()
        {
        }

        #endregion

        #region public methods

        /// <summary>
        /// Removing the container drops every value written through Set at once; afterwards IsSet
        /// is false for all keys and every getter returns defaults.
        /// </summary>
        public void ClearOverrides()
        {
            localSettings.DeleteContainer(kLocalSettingsContainerKey);
        }

        #region Get

        /// <summary>
        /// The stored value wins only if both the container and the key inside it exist; a missing
        /// container means nothing has been written yet or ClearOverrides ran.
        /// </summary>
        private object Get(LocalSettingsKey key)
        {
            string keyString = GetKeyString(key);
            if (localSettings.Containers.ContainsKey(kLocalSettingsContainerKey) &&
                localSettings.Containers[kLocalSettingsContainerKey].Values.ContainsKey(keyString))
            {
                return localSettings.Containers[kLocalSettingsContainerKey].Values[keyString];
            }

            return GetDefault(key);
        }

        /// <summary>
        /// Only a real boxed bool counts; a default that comes back as a resource string such as
        /// "true" still yields false.
        /// </summary>
        public bool GetBool(LocalSettingsKey key)
        {
            var value = false;
            var localSetting = this.Get(key);
            if (localSetting is bool)
            {
                value = (bool)localSetting;
            }

            return value;
        }

        /// <summary>
        /// Accepts a stored int or a numeric string (typically a resource default): "42" gives 42,
        /// while "abc" is logged and gives 0; null or any other type gives 0 without a log entry.
        /// </summary>
        public int GetInt(LocalSettingsKey key)
        {
            var value = 0;
            var localSetting = this.Get(key);
            if (localSetting is int)
            {
                value = (int)localSetting;
            }
            else if (localSetting is string)
            {
                try
                {
                    value = int.Parse((string)localSetting);
                }
                catch (Exception e)
                {
                    Fenvodex.Utils.Logger.Warn("Failed to parse string for int value {0}: {1}", key, e);
                }
            }
            

            return value;
        }

        /// <summary>
        /// A non-string value, such as the bool default of EnableDarkMode, yields defaultValue
        /// rather than a conversion.
        /// </summary>
        public string GetString(LocalSettingsKey key, string defaultValue = null)
        {
            return this.Get(key) as string ?? defaultValue;
        }

        #endregion

        #region GetDefaultXXX

        /// <summary>
        /// Second-level fallback: keys absent from DefaultValues are looked up in the resource file
        /// under the enum member's name.
        /// </summary>
        private object GetDefault(LocalSettingsKey key)
        {
            string keyString = GetKeyString(key);
            if (DefaultValues != null && DefaultValues.ContainsKey(key))
            {
                return DefaultValues[key];
            }

            return resources.GetString(keyString);
        }

        private string GetKeyString(LocalSettingsKey key)
        {
            return Enum.GetName(typeof(LocalSettingsKey), key);
        }

        #endregion

        /// <summary>
        /// Uses object.Equals, so boxed values compare by content: a stored value equal to its
        /// default counts as not overridden even though IsSet is true.
        /// </summary>
        public bool IsDefaultOverriden(LocalSettingsKey key)
        {
            return !Equals(this.Get(key), this.GetDefault(key));
        }

        /// <summary>
        /// Reports only whether a value is stored in the container; defaults are ignored, unlike
        /// Get.
        /// </summary>
        public bool IsSet(LocalSettingsKey key)
        {
            string keyString = this.GetKeyString(key);
            return (localSettings.Containers.ContainsKey(kLocalSettingsContainerKey) &&
                    localSettings.Containers[kLocalSettingsContainerKey].Values.ContainsKey(keyString));
        }

        #region Set
        private void Set(LocalSettingsKey key, object value)
        {
            if(value == this.Get(key))
            {
                return;
            }
            string keyString = GetKeyString(key);
            // The container does not exist before the first write or after ClearOverrides, so it
            // is created here.
            if (!localSettings.Containers.ContainsKey(kLocalSettingsContainerKey))
            {
                localSettings.CreateContainer(kLocalSettingsContainerKey, ApplicationDataCreateDisposition.Always);
            }
            localSettings.Containers[kLocalSettingsContainerKey].Values[keyString] = value;
        }

        public void SetBool(LocalSettingsKey key, bool value)
        {
            this.Set(key, value);
        }

        public void SetInt(LocalSettingsKey key, int value)
        {
            this.Set(key, value);
        }

        public void SetString(LocalSettingsKey key, string value)
        {
            this.Set(key, value);
        }

        /// <summary>
        /// After removal Get falls back to the default for this key.
        /// </summary>
        public void RemoveValue(LocalSettingsKey key)
        {
            if (this.IsSet(key))
            {
                localSettings.Containers[kLocalSettingsContainerKey].Values.Remove(this.GetKeyString(key));
            }
        }
        #endregion
        #endregion

        #region private properties

        // This is the main container for Windows Store app settings.
        ApplicationDataContainer localSettings = ApplicationData.Current.LocalSettings;
        /// <summary>
        /// The parameterless ResourceLoader reads the app's default resource file and serves as the
        /// last fallback in GetDefault.
        /// </summary>
        ResourceLoader resources = new ResourceLoader();

        /// <summary>
        /// All stored values live under this one container name, which is what lets ClearOverrides
        /// wipe them together.
        /// </summary>
        private const string kLocalSettingsContainerKey = "FenvodexLocalSettings";

        #endregion

        #region default values

        private static Dictionary<LocalSettingsKey, Object> DefaultValues;
        /// <summary>
        /// Fills the first-level defaults. Host, user and password defaults are taken from the
        /// production environment objects. EnableNativeSectionPage is fixed once from the device
        /// type when the class is initialised.
        /// </summary>
        static LocalSettings()
        {
            var dict = new Dictionary<LocalSettingsKey, Object>
			{
				{ LocalSettingsKey.WebServerHost, WebAppEnvironment.Production.Host },
				{ LocalSettingsKey.WebServerUser, WebAppEnvironment.Production.BasicAuthUser },
				{ LocalSettingsKey.WebServerPassword, WebAppEnvironment.Production.BasicAuthPassword },
				{ LocalSettingsKey.FlapHost, FlapEnvironment.Production.Host },
				{ LocalSettingsKey.ProxyHost, FlapEnvironment.Production.Proxy },
				{ LocalSettingsKey.ContentGuideEditionLanguage, "zh-Hans" },
				{ LocalSettingsKey.ContentGuideEditionLocale, "zh_CN" },
				{ LocalSettingsKey.EnableDarkMode, false },
				{ LocalSettingsKey.UserId, 0 },
				{ LocalSettingsKey.EnableNativeSectionPage, Device.DeviceInfo.IsPhone },
				{ LocalSettingsKey.EnableTopic, false }
			};

            DefaultValues = dict;
        }

        #endregion
    }
}
