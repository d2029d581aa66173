using System;
using System.Threading.Tasks;
using Fenvodex.Strings;
using Fenvodex.Utils;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Store.Preview;
using Windows.Foundation;
using Windows.Networking.Connectivity;
using Windows.Security.ExchangeActiveSyncProvisioning;
using Windows.System;
using Windows.System.UserProfile;
using Windows.UI.ViewManagement;

namespace Fenvodex.Device
{
    /// <summary>
    /// Information about the device, the app and its identifiers (tuuid/udid are kept in LocalSettings).
    /// </summary>
    internal static class DeviceInfo
    {
        // Devices whose app memory limit is below this (512MB phones) are treated as low memory devices.
        private const ulong kLowMemoryAppLimit = 200 * 1024 * 1024;

        private static EasClientDeviceInformation _deviceInformation;
        private static ApplicationView _applicationView;
        private static Rect _displayVisibleBounds = Rect.Empty;
        private static string _appVersion;
        private static string _oemPreinstallId;

        /// <summary>
        /// Reads the device information that is slow to get, and starts tracking the visible bounds of the view.
        /// Call it on the UI thread.
        /// </summary>
        public static async Task Init()
        {
            _deviceInformation = await Task.Run(() => new EasClientDeviceInformation());

            _applicationView = ApplicationView.GetForCurrentView();
            _displayVisibleBounds = _applicationView.VisibleBounds;
            _applicationView.VisibleBoundsChanged += ApplicationView_VisibleBoundsChanged;

            // Make sure both identifiers exist before the first request.
            Logger.Debug("DeviceInfo.Init: {0} {1}, udid {2}, tuuid {3}", ManufacturerName, ModelName, Udid, Tuuid);

            var manufacturerInfo = StoreConfiguration.HardwareManufacturerInfo;
            _oemPreinstallId = manufacturerInfo != null ? manufacturerInfo.StoreContentModifierId : null;
        }

        private static void ApplicationView_VisibleBoundsChanged(ApplicationView sender, object args)
        {
            _displayVisibleBounds = sender.VisibleBounds;
        }

        private static EasClientDeviceInformation DeviceInformation
        {
            get
            {
                if (_deviceInformation == null)
                {
                    _deviceInformation = new EasClientDeviceInformation();
                }
                return _deviceInformation;
            }
        }

        #region Language and region

        /// <summary>
        /// The user's preferred language, e.g. "zh-Hans-CN" or "en-US".
        /// </summary>
        public static string Language
        {
            get
            {
                var languages = GlobalizationPreferences.Languages;
                return languages.Count > 0 ? languages[0] : Windows.Globalization.ApplicationLanguages.Languages[0];
            }
        }

        /// <summary>
        /// The language part of Language, e.g. "zh".
        /// </summary>
        public static string LanguageInShort
        {
            get { return Language.Split('-')[0]; }
        }

        /// <summary>
        /// The two-letter code of the user's home region, e.g. "CN".
        /// </summary>
        public static string Region
        {
            get { return GlobalizationPreferences.HomeGeographicRegion; }
        }

        #endregion

        #region Device

        /// <summary>
        /// This is the Windows Phone app.
        /// </summary>
        public static bool IsPhone
        {
            get { return true; }
        }

        public static string IdiomName
        {
            get { return IsPhone ? "phone" : "tablet"; }
        }

        public static string DeviceName
        {
            get { return IsPhone ? "windowsphone" : "windows"; }
        }

        public static string ManufacturerName
        {
            get { return DeviceInformation.SystemManufacturer; }
        }

        public static string ModelName
        {
            get { return DeviceInformation.SystemProductName; }
        }

        public static string OEMPreinstallId
        {
            get { return _oemPreinstallId; }
        }

        public static bool IsNetworkOnline
        {
            get
            {
                var profile = NetworkInformation.GetInternetConnectionProfile();
                return profile != null && profile.GetNetworkConnectivityLevel() == NetworkConnectivityLevel.InternetAccess;
            }
        }

        public static bool IsLowMemory
        {
            get { return MemoryManager.AppMemoryUsageLimit < kLowMemoryAppLimit; }
        }

        /// <summary>
        /// The bounds of the part of the window that is not covered by the status bar or the navigation bar.
        /// </summary>
        public static Rect DisplayVisibleBounds
        {
            get
            {
                if (_displayVisibleBounds.IsEmpty)
                {
                    _displayVisibleBounds = ApplicationView.GetForCurrentView().VisibleBounds;
                }
                return _displayVisibleBounds;
            }
        }

        #endregion

        #region App

        public static string AppVersion
        {
            get
            {
                if (_appVersion == null)
                {
                    _appVersion = ConvertUtils.PackageVersionToVersion(Package.Current.Id.Version).ToString();
                }
                return _appVersion;
            }
        }

        #endregion

        #region Identifiers

        /// <summary>
        /// The tracking id of this installation; a new one is made after ResetTuuid (on logout).
        /// </summary>
        public static string Tuuid
        {
            get
            {
                var tuuid = LocalSettings.Instance.GetString(LocalSettingsKey.Tuuid);
                if (string.IsNullOrEmpty(tuuid))
                {
                    tuuid = Guid.NewGuid().ToString();
                    LocalSettings.Instance.SetString(LocalSettingsKey.Tuuid, tuuid);
                }
                return tuuid;
            }
        }

        /// <summary>
        /// The id of the device (the same for every app of the publisher on this device).
        /// </summary>
        public static string Udid
        {
            get
            {
                var udid = LocalSettings.Instance.GetString(LocalSettingsKey.Udid);
                if (string.IsNullOrEmpty(udid))
                {
                    udid = DeviceInformation.Id.ToString();
                    LocalSettings.Instance.SetString(LocalSettingsKey.Udid, udid);
                }
                return udid;
            }
        }

        public static void ResetTuuid()
        {
            LocalSettings.Instance.RemoveValue(LocalSettingsKey.Tuuid);
            LocalSettings.Instance.RemoveValue(LocalSettingsKey.ResetTuuid);
        }

        #endregion
    }
}
