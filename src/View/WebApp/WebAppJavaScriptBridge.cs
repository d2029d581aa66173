/*
 * Handles requests from the web page's script. Each handler receives the call's argument
 * dictionary and, where it answers, replies through InvokeApplicationCallbackForResponseId or
 * RespondWithSuccess, using the id returned by GetResponseId. Scripting_OpenUrl and
 * Scripting_RateInAppStore send no reply. Work that touches webViewPage runs through
 * Dispatcher.RunIdleAsync, and the handler awaits it before continuing. Photo upload preparation
 * scales two captured images, registers a random access token with UploadManager, and only then
 * sends the file paths back to the page.
 */
using Fenvodex.Device;
using Fenvodex.Json;
using Fenvodex.Settings;
using Fenvodex.Strings;
using Fenvodex.Support;
using Fenvodex.Utils;
using Fenvodex.Web;
using Fenvodex.WindowsPhone.Utils;
using Fenvodex.Views;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Windows.Data.Json;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Graphics.Display;
using Windows.Media;
using Windows.Storage;
using Windows.System;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Input;
using Windows.ApplicationModel.Core;
using Windows.Graphics.Imaging;
using Windows.Networking.BackgroundTransfer;
using Windows.Security.Cryptography.Core;
using Windows.Storage.FileProperties;
using Windows.Storage.Pickers;
using Windows.Storage.Streams;

namespace Fenvodex.Web
{
    public partial class WebAppJavaScriptBridge : JavaScriptBridge
    {
        private async Task Scripting_GetSecondaryTiles(Dictionary<string,object> args)
        {
            // Replies with an empty list whatever the arguments contain.
            await InvokeApplicationCallbackForResponseId(GetResponseId(args), new List<Dictionary<string, object>>());
        }

        private async Task Scripting_OpenUrl(Dictionary<string,object> args)
        {
            // If "url" is missing, not a string or empty, nothing is opened and no callback is
            // sent.
            string urlString = args.ContainsKey("url") ? args["url"] as string : null;
            if (!string.IsNullOrEmpty(urlString))
            {
                var url = Utils.UriUtilities.CreateUri(urlString);
                var segue = args.ContainsKey("urlSegue") ? args["urlSegue"] as string : null;
                var origin = args.ContainsKey("urlOrigin") ? args["urlOrigin"] as string : null;
                var responseId = GetResponseId(args);
				// Segues are checked in order: "present", then "modal", then no segue or an
				// "externalLib" origin. Any other segue with another origin does nothing.
				if (segue == "present")
				{
					await Dispatcher.RunIdleAsync(a =>
					{
                        var service = ExternalContentService.GetService(url);
                        var fullScreenMediaController = new FullScreenMediaController();
                        fullScreenMediaController.Container = webViewPage.WebViewContainer;
                        // The "present" segue requires a "file" entry. The direct cast reads it
                        // inside the dispatcher callback, not before.
                        var file = (string)args["file"];

                        fullScreenMediaController.PresentVideo(url, service.ContentType, file);
                    });
                }
                else if (segue == "modal")
                {
                    try
                    {
                        // Launch failures are logged here and not passed back to the page.
                        if (url != null)
                        {
                            MetricsManager.LogUsage("BrowserUsage");
                            await Launcher.LaunchUriAsync(url);
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Error("Error launching uri: {0}. Error = {1}", url, e.ToString());
                    }
                }
                
                else if (segue == null || origin == "externalLib")
                {
                    // Leave inside app when origin is ext script
                    if (origin == "externalLib")
                    {
                        // openBrowser starts true and is cleared inside the dispatcher callback
                        // whenever the URL is handled in the app. It is read only after
                        // RunIdleAsync has been awaited.
                        var openBrowser = true;
                        await Dispatcher.RunIdleAsync(a =>
                        {
                            var service = ExternalContentService.GetService(url);
                            // Image, video and audio content opens in the full-screen controller.
                            // Any other type is offered to SpecialMetroJSHandler, but only when a
                            // response id exists, and the browser is skipped if that handler
                            // returns true.
                            switch (service.ContentType)
                            {
                                case ContentTypeEnum.Image:
                                    openBrowser = false;
                                    webViewPage.ShowFullScreenController(url, service.ContentType);
                                    break;
                                case ContentTypeEnum.Video:
                                case ContentTypeEnum.Audio:
                                    openBrowser = false;
                                    webViewPage.ShowFullScreenController(url, service.ContentType);
                                    break;
                                default:
                                    if (!string.IsNullOrEmpty(responseId))
                                    {
                                        if (JSHandlersHelper.SpecialMetroJSHandler(url, responseId, webViewPage.WebView))
                                        {
                                            openBrowser = false;
                                        }
                                    }

                                    break;
                            }
                        });

                        if (openBrowser)
                        {
                            MetricsManager.LogUsage("BrowserUsage");
                            // Goes offsite with the original string rather than the parsed Uri.
                            NavigationManager.GoOffsite(urlString);
                        }
                    }
                    else
                    {
                        // No segue and a non-external origin loads the URL in the app's own web
                        // view.
                        await Dispatcher.RunIdleAsync(a => { webViewPage.LoadUrlInWebView(urlString); });
                    }
                }
            }
        }

        private async Task Scripting_PhotoCaptureUpload(Dictionary<string,object> args)
        {
            // A null args dictionary gets no reply at all.
            if (args != null)
            {
                string tempFilePath_400x400, uploadToken_400x400, tempFilePath_original, uploadToken_original;

                // Requires a "capturedMedia" ValueSet. Its four entries are read with "as string",
                // so missing or non-string values become null and fail the check below.
                var dict = (ValueSet)args["capturedMedia"];
                tempFilePath_400x400 = dict["filePath_400x400"] as string;
                uploadToken_400x400  = dict["photoToken_400x400"] as string;
                tempFilePath_original = dict["filePath_original"] as string;
                uploadToken_original  = dict["photoToken_original"] as string;

                if (!string.IsNullOrWhiteSpace(tempFilePath_400x400) && !string.IsNullOrWhiteSpace(uploadToken_400x400) &&
                    !string.IsNullOrWhiteSpace(tempFilePath_original) && !string.IsNullOrWhiteSpace(uploadToken_original))
                {
                    var origFile = await StorageFile.GetFileFromPathAsync(tempFilePath_original);
                    var file400  = await StorageFile.GetFileFromPathAsync(tempFilePath_400x400);

                    if (origFile != null && file400 != null)
                    {
                        var origProps = await origFile.Properties.GetImagePropertiesAsync();
                        // Orientation is always taken from the original file's properties, even if
                        // the dimensions later come from the 400x400 file.
                        short orientation = (short) origProps.Orientation;
                        // If the original reports a zero width or height, the 400x400 file's
                        // properties replace them. If those are zero too, the code falls through
                        // to the null reply.
                        if (origProps.Width == 0 || origProps.Height == 0)
                        {
                            origProps = await file400.Properties.GetImagePropertiesAsync();
                        }
                        
                        double THUMB_SIZE = 140.0;
                        if (origProps.Width > 0 && origProps.Height > 0)
                        {
                            // A 140x140 thumbnail is made from the 400x400 file under the 400x400
                            // token. A full-size copy of the original is made under the original
                            // token plus "-scaled". For example, a 3000x2000 original is scaled to
                            // 3000x2000; if the fallback applied, the 400x400 file's dimensions
                            // are used instead.
                            var file140Path = await GetScaledImageFileToUploadAsString(uploadToken_400x400, file400, (uint)THUMB_SIZE, (uint)THUMB_SIZE, orientation);
                            var fileScaledPath = await GetScaledImageFileToUploadAsString((uploadToken_original + "-scaled"), origFile, (uint)(Math.Abs(origProps.Width)), (uint)(Math.Abs(origProps.Height)), (short)origProps.Orientation);
                            var kUploadFilePathsKey = "localImageURIs";
                            var kCroppedImageFileURIsKey = "filePath_400x400";
                            var kScaledImageFileURIsKey = "filePath_original";

                            var resultDict = new Dictionary<string, object>();
                            var accessTokenDict = new Dictionary<string, object>();
                            // Only the 400x400 token gets an access token: AccessTokenLength
                            // random bytes from SystemRNG. It is registered before the callback,
                            // so the token exists by the time the page can act on the paths.
                            var bytes = new byte[UploadManager.AccessTokenLength];
                            SystemRNG.GetBytes(bytes);
                            accessTokenDict[uploadToken_400x400] = bytes;
                            UploadManager.SetAccessTokenMetadata(accessTokenDict);
                            // The reply is { localImageURIs: { filePath_400x400: thumbnail path,
                            // filePath_original: scaled path } }. The 400x400 key holds the
                            // 140x140 thumbnail's path.
                            resultDict[kUploadFilePathsKey] = new Dictionary<string, string> { { kCroppedImageFileURIsKey, file140Path }, { kScaledImageFileURIsKey, fileScaledPath } };
                            var responseId = GetResponseId(args);
                            await InvokeApplicationCallbackForResponseId(responseId, resultDict);
                            return;
                        }
                    }
                    else
                    {
                        Logger.Warn("Unable to create StorageFile from urls provided.");
                    }
                }
                // Reached when a field is blank or the dimensions are still zero. It is also
                // reached after the warning when a StorageFile is null. The page then receives a
                // null result.
                await InvokeApplicationCallbackForResponseId(GetResponseId(args), (object)null);
            }
        }

        private async Task Scripting_PinToStart(Dictionary<string, object> args)
        {
            // Waits at most 1000 ms for pinning and then reports success whatever the outcome. A
            // slower PinToStart keeps running, and WhenAny does not rethrow its exceptions here.
            await Task.WhenAny(PinToStart(args), Task.Delay(1000));
            await RespondWithSuccess(args);
        }

        private async Task Scripting_Audio_GetPosition(Dictionary<string,object> args)
        {
            double? position = null;

            // Without a background audio player the page receives null instead of a position.
            if (backgroundAudio != null)
            {
                position = backgroundAudio.GetPosition();
            }

            await InvokeApplicationCallbackForResponseId(GetResponseId(args), position);
        }

        private async Task Scripting_Audio_GetDuration(Dictionary<string,object> args)
        {
            double? duration = null;

            // Same rule as for position: no player means a null duration.
            if (backgroundAudio != null)
            {
                duration = backgroundAudio.GetDuration();
            }

            await InvokeApplicationCallbackForResponseId(GetResponseId(args), duration);
        }

        private async Task Scripting_RateInAppStore(Dictionary<string,object> args)
        {
            // Opens the store review URI and sends no callback to the page.
            await Launcher.LaunchUriAsync(new Uri(@"zune:reviewapp?appid=XXXXXXXXXXXXXX"));
        }

        private async Task Scripting_ResetTuuid(Dictionary<string,object> args)
        {
			Logger.Debug("Received identity.resetTUUID request");
            // Removes both stored identity values and starts a new metrics session. It then clears
            // persisted objects under the "cachedRemoteDict_" prefix in the cache database, before
            // reporting success.
            LocalSettings.Instance.RemoveValue(LocalSettingsKey.Tuuid);
            LocalSettings.Instance.RemoveValue(LocalSettingsKey.ResetTuuid);
            Metrics.Instance.StartNewSession();
            PersistentStore.RemoveAllObjectsGettingKeysFromValueProperty("cachedRemoteDict_", "key", Globals.CacheDatabaseHelperName);
            await RespondWithSuccess(args);
        }
    }
}
