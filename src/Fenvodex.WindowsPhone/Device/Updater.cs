/*
 * Checks whether a newer build of the app exists and offers to install it. On a phone it fetches
 * the app's own store listing, reads a version number from the page, and opens that listing when
 * the user accepts. On other devices it runs only if an API key is configured. It asks a beta
 * distribution API for version entries and, when the user accepts, downloads the chosen build and
 * unzips it into temporary storage. It then finds a PowerShell install script and copies that
 * script's folder path to the clipboard, with instructions.
 */
using Fenvodex.Static;
using Fenvodex.Utils;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.ApplicationModel.DataTransfer;
using Windows.ApplicationModel.Store;
using Windows.Storage;
using Windows.Storage.Search;
using Windows.System;
using Windows.UI.Popups;

namespace Fenvodex.Device
{
    class Updater
    {
        /// <summary>
        /// Set at the very start of every check, before any network call, so it records attempts
        /// even when they fail; the value is in UTC.
        /// </summary>
        public static DateTime LastCheckTime { get; private set; }

        public static async Task CheckForBetaUpdate()
        {
            LastCheckTime = DateTime.UtcNow;

            // Converted to System.Version so it can be compared directly with versions parsed from
            // the remote responses.
            var currentVersion = ConvertUtils.PackageVersionToVersion(Package.Current.Id.Version);

            if (DeviceInfo.IsPhone)
            {
                string responseString;

                // The same URI is first downloaded for parsing and later launched if the user
                // accepts.
                var storeUri = CurrentApp.LinkUri;
                Logger.Debug("Checking for beta update at WP store uri {0}", storeUri);
                System.Version newVersion = null;

                try
                {
                    responseString = await HttpUtils.DownloadRemoteFileToString(storeUri);

                    // Captures the digits and dots inside the first tag whose markup contains
                    // softwareVersion; for example, ">1.4.2</" yields "1.4.2". If nothing matches,
                    // the group value is empty and Version.Parse throws, which the catch turns
                    // into a warning with newVersion left null.
                    var newVersionString = new Regex(@"<[^>]*softwareVersion[^>]*>([0-9\.]*)<\/").Match(responseString).Groups[1].Value;
                    newVersion = System.Version.Parse(newVersionString);
                }
                catch (Exception ex)
                {
                    Logger.Warn("Caught exception trying to parse beta version from Windows Phone store listing: {0}", ex);
                }

                // Only a strictly greater version prompts; an equal or unparsed version shows
                // nothing. Versions compare component by component, so 1.10.0 counts as newer than
                // 1.9.0.
                if (newVersion != null && newVersion > currentVersion)
                {
                    var dialog = new MessageDialog(
                        string.Format(Fenvodex.Strings.ClientStrings.Instance.Get("ad_hoc_update_msg_format"), newVersion),
                        Fenvodex.Strings.ClientStrings.Instance.Get("ad_hoc_update_title")
                    );

                    // Command order matters: index 0 is the decline button and index 1 is OK,
                    // matching CancelCommandIndex and DefaultCommandIndex below.
                    dialog.Commands.Add(new UICommand(DynamicStrings.Instance.Get("Hint-noThanksButton")));
                    dialog.Commands.Add(new UICommand(DynamicStrings.Instance.Get("Hint-okButton"), async delegate
                    {
                        await DoStoreUpdate(storeUri);
                    }));

                    dialog.CancelCommandIndex = 0;
                    dialog.DefaultCommandIndex = 1;
                    DialogManager.Show(dialog);
                }
            }
            else if (!string.IsNullOrEmpty(App.kHockeyAppAPIKey))
            {
                var hockeyApiUrl = new Uri(string.Format("https://rink.hockeyapp.net/api/2/apps/{0}.json", App.kHockeyAppAPIKey));

                var versions = await HttpUtils.DownloadRemoteFileToJSONObject<JToken>(hockeyApiUrl);
                // The first entry of the returned array is compared as the latest build; its "id"
                // is later used to build the download URL.
                var version = versions.FirstOrDefault();

                var latest_version = System.Version.Parse(version["version"].ToString());

                if (currentVersion < latest_version)
                {
                    var dialog = new MessageDialog(
                        string.Format(Fenvodex.Strings.ClientStrings.Instance.Get("ad_hoc_update_msg_format"), version["version"].ToString()),
                        Fenvodex.Strings.ClientStrings.Instance.Get("ad_hoc_update_title")
                    );

                    dialog.Commands.Add(new UICommand(DynamicStrings.Instance.Get("Hint-noThanksButton")));
                    dialog.Commands.Add(new UICommand(DynamicStrings.Instance.Get("Hint-okButton"), async delegate
                    {
                        await DoHockeyUpdate(version);
                    }));

                    dialog.CancelCommandIndex = 0;
                    dialog.DefaultCommandIndex = 1;
                    DialogManager.Show(dialog);
                }
            }
        }

        private static async Task DoHockeyUpdate(JToken version)
        {
            // Requests the build with the entry's id in xap format, using the same API key.
            var downloadUrl = new Uri(string.Format("https://rink.hockeyapp.net/api/2/apps/{0}/app_versions/{1}?format=xap", App.kHockeyAppAPIKey, version["id"]));

            // ReplaceExisting on the root clears any earlier downloads, so each update starts from
            // an empty BetaPackages folder.
            var localPackageRoot = await ApplicationData.Current.TemporaryFolder.CreateFolderAsync("BetaPackages", CreationCollisionOption.ReplaceExisting);
            var localPackageFolder = await localPackageRoot.CreateFolderAsync(version["version"].ToString(), CreationCollisionOption.ReplaceExisting);
            var localPackageFile = await localPackageFolder.CreateFileAsync("package.zip", CreationCollisionOption.ReplaceExisting);

            await HttpUtils.DownloadRemoteFileToStorageFile(downloadUrl, localPackageFile);

            var packStream = await localPackageFile.OpenStreamForReadAsync();
            // Extracts beside package.zip, so the query below searches the archive's unpacked
            // contents.
            CompressionUtils.ExtractZipToFolder(packStream, localPackageFolder);

            // Searches every subfolder for .ps1 files; the first match is taken as the install
            // script.
            var queryOptions = new QueryOptions(CommonFileQuery.DefaultQuery, new string[] { ".ps1" });
            queryOptions.FolderDepth = FolderDepth.Deep;
            StorageFileQueryResult queryResult = localPackageFolder.CreateFileQueryWithOptions(queryOptions);

            var potentialXaps = await queryResult.GetFilesAsync();
            var powershellFile = potentialXaps.FirstOrDefault();

            // Removing the file name leaves the directory with its trailing separator, so
            // ...\pkg\Add-AppDevPackage.ps1 becomes ...\pkg\.
            var package = new Windows.ApplicationModel.DataTransfer.DataPackage();
            package.SetText(powershellFile.Path.Replace(System.IO.Path.GetFileName(powershellFile.Path), string.Empty));
            Clipboard.SetContent(package);

            var dialog = new MessageDialog("The new beta is downloaded and unzipped, but unfortunately you have to manually run the PowerShell script. The path to the script directory is copied to your clipboard.\n\n1a) If you have a keyboard, press Windows-R to open the run dialog then Ctrl-V to paste the path to the update script.\n1b) If you don't have a keyboard, open the File Explorer app then paste the path into the address bar.\n\n2) Right click the Add-AppDevPackage.ps1 file and choose \"Run with Powershell\".", "You're almost done updating!");
            dialog.Commands.Add(new UICommand(DynamicStrings.Instance.Get("Hint-okButton")));
            DialogManager.Show(dialog);
        }

        private static async Task DoStoreUpdate(Uri storeUri)
        {
            // Only opens the store listing; the user installs the update there.
            await Launcher.LaunchUriAsync(storeUri);
        }
    }
}
