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
        private void Scripting_ConsoleError(Dictionary<string,object> args)
        {
            string name     = args.ContainsKey(kScriptingConsoleErrorName)     ? (string)args[kScriptingConsoleErrorName]     : null;
            string message  = args.ContainsKey("message")                     ? (string)args["message"]                      : null;
            string filename = args.ContainsKey(kScriptingConsoleErrorFileName) ? (string)args[kScriptingConsoleErrorFileName] : null;

            if (!string.IsNullOrEmpty(filename))
            {
                var lastSlash = filename.LastIndexOf('/');
                if (lastSlash > -1)
                {
                    filename = filename.Substring(lastSlash + 1);
                }
            }

            string version  = args.ContainsKey(kScriptingConsoleErrorVersion)  ? (string)args[kScriptingConsoleErrorVersion].ToString()   : null;
            string lineno   = args.ContainsKey(kScriptingConsoleErrorLineNo)   ? (string)args[kScriptingConsoleErrorLineNo].ToString()    : null;
            string colno    = args.ContainsKey(kScriptingConsoleErrorColNo)    ? (string)args[kScriptingConsoleErrorColNo].ToString()     : null;
            string stack    = args.ContainsKey(kScriptingConsoleErrorStack)    ? (string)args[kScriptingConsoleErrorStack]                : null;

            string errorMessage = String.Format("{0}, {1}, {2}[{3}]@{4}:{5}", name, message, filename, version, lineno, colno);
            Logger.Warn("Uncaught JavaScript exception received: {0}", errorMessage);

            if (!LocalSettings.Instance.IsDefaultOverriden(LocalSettingsKey.WebServerHost))
            {
                try 
                {
                    Exception ex = new Exception(String.Format("JS Exception: {0}", errorMessage));
                    throw ex;
                } 
                catch (Exception exc)
                {
                    try
                    {
                        HockeyAppCrashHandler.SaveException(exc.Message, exc, stack);
                    }
                    catch (Exception e)
                    {
                        Logger.Warn("Failed HockeyApp.CrashHandler.SaveException JS Error: {0}", e);
                    }
                }
            }
        }

        private async Task Scripting_GetResourceFile(Dictionary<string,object> args)
        {
            string result = null;
            string path = args.ContainsKey("path") ? args["path"] as string : null;
            if (!string.IsNullOrEmpty(path))
            {
                var pickerId = SharePickHelper.Instance.PendingSharePickId;
                SharePickHelper.Instance.PendingSharePickId = null;
                if (path.EndsWith(pickerId))
                {
                    var file = await StorageFile.GetFileFromPathAsync(path);
                    if (file != null)
                    {
                        var randFilename = Guid.NewGuid().ToString();
                        var ext = file.FileType;
                        var localFile = await ApplicationData.Current.LocalFolder.CreateFileAsync(randFilename + ext);
                        await file.CopyAndReplaceAsync(localFile);
                        result = localFile.Path;
                    }
                }
            }

            await InvokeApplicationCallbackForResponseId(GetResponseId(args), result);
        }

        private async Task Scripting_GetSecondaryTiles(Dictionary<string,object> args)
        {
            await InvokeApplicationCallbackForResponseId(GetResponseId(args), new List<Dictionary<string, object>>());
        }

        private void Scripting_CloseWebView(Dictionary<string,object> args)
        {
            var id = args.ContainsKey("id") ? args["id"] as string : null;
            if (!string.IsNullOrEmpty(id) && openWebViewPopups.ContainsKey(id))
            {
                var popup = openWebViewPopups[id];
                openWebViewPopups.Remove(id);
                popup.IsOpen = false;
            }
        }

        private void Scripting_HideWebView(Dictionary<string,object> args)
        {
            var id = args.ContainsKey("id") ? args["id"] as string : null;
            if (!string.IsNullOrEmpty(id) && openWebViewPopups.ContainsKey(id))
            {
                var popup = openWebViewPopups[id];
                popup.Visibility = Visibility.Collapsed;
            }
        }

        private void Scripting_ShowWebView(Dictionary<string,object> args)
        {
            var id = args.ContainsKey("id") ? args["id"] as string : null;
            if (!string.IsNullOrEmpty(id) && openWebViewPopups.ContainsKey(id))
            {
                var popup = openWebViewPopups[id];
                popup.Visibility = Visibility.Visible;
            }
        }

        private void Scripting_MoveWebView(Dictionary<string,object> args)
        {
            var id = args.ContainsKey("id") ? args["id"] as string : null;

            var frame = GetOpenUrlWebViewRect(args);
            double x = frame.X;
            double y = frame.Y;
            double w = frame.Width;
            double h = frame.Height;

            double duration = args.ContainsKey("duration") ? (double)args["duration"]*1000 : 0;

            if (!string.IsNullOrEmpty(id) && openWebViewPopups.ContainsKey(id))
            {
                var popup = openWebViewPopups[id];
                var contentPanel = popup.Child as WebViewPage;

                if (duration > 0)
                {
                    var storyboard = new Storyboard();
                    var powerEase = new PowerEase();
                    powerEase.EasingMode = EasingMode.EaseOut;
                    powerEase.Power = 7;

                    if (w != contentPanel.Width)
                    {
                        var anim = new DoubleAnimation();
                        anim.From = contentPanel.Width;
                        anim.To = w;
                        anim.EnableDependentAnimation = true;
                        anim.Duration = new Duration(TimeSpan.FromMilliseconds(duration));
                        anim.EasingFunction = powerEase;
                        Storyboard.SetTarget(anim, contentPanel);
                        Storyboard.SetTargetProperty(anim, "Width");
                        storyboard.Children.Add(anim);
                    }

                    if (h != contentPanel.Height)
                    {
                        DoubleAnimation anim = new DoubleAnimation();
                        anim.From = contentPanel.Height;
                        anim.To = h;
                        anim.EnableDependentAnimation = true;
                        anim.Duration = new Duration(TimeSpan.FromMilliseconds(duration));
                        anim.EasingFunction = powerEase;
                        Storyboard.SetTarget(anim, contentPanel);
                        Storyboard.SetTargetProperty(anim, "Height");
                        storyboard.Children.Add(anim);
                    }

                    if (x != popup.HorizontalOffset)
                    {
                        DoubleAnimation anim = new DoubleAnimation();
                        anim.From = popup.HorizontalOffset;
                        anim.To = x;
                        anim.EnableDependentAnimation = true;
                        anim.Duration = new Duration(TimeSpan.FromMilliseconds(duration));
                        anim.EasingFunction = powerEase;
                        Storyboard.SetTarget(anim, popup);
                        Storyboard.SetTargetProperty(anim, "HorizontalOffset");
                        storyboard.Children.Add(anim);
                    }

                    if (y != popup.VerticalOffset)
                    {
                        DoubleAnimation anim = new DoubleAnimation();
                        anim.From = popup.VerticalOffset;
                        anim.To = y;
                        anim.EnableDependentAnimation = true;
                        anim.Duration = new Duration(TimeSpan.FromMilliseconds(duration));
                        anim.EasingFunction = powerEase;
                        Storyboard.SetTarget(anim, popup);
                        Storyboard.SetTargetProperty(anim, "VerticalOffset");
                        storyboard.Children.Add(anim);
                    }

                    storyboard.Begin();
                }
                else
                {
                    contentPanel.Width = w;
                    contentPanel.Height = h;
                    popup.HorizontalOffset = x;
                    popup.VerticalOffset = y;
                }
            }
        }

        private void Scripting_MarkItemAsReported(Dictionary<string,object> args)
        {
            var itemId = args.ContainsKey("itemId") ? args["itemId"] as string : null;
            var item = Models.Item.Get(itemId);
            if (item != null)
            {
                Data.InappropriateContentReporter.Instance.MarkItemAsReported(item);
            }
        }

        private void Scripting_NotifyAppEvent(Dictionary<string,object> args)
        {
            var eventName = args.ContainsKey(kScriptingNotifyAppEventName) ? args[kScriptingNotifyAppEventName] as string : null;
            var eventData = args.ContainsKey(kScriptingNotifyAppEventData) ? ConvertJsonObjectToDictionary(args[kScriptingNotifyAppEventData] as JsonObject) : null;
            var eventArgs = new WebAppEventArgs
            {
                Type = eventName,
                Data = eventData
            };
            Logger.Debug("Received app event from web app. Name {0}", eventName);
            
            if (aac != null)
            {
                aac(this, eventArgs);
            }
           
            if (eventArgs.Type == WebAppEventArgs.Types.ControllerPresented)
            {
                bool canNavigateBack = true;
                string appPageNavigateBackTo = null;
                int stackLength = -1;
                try
                {
                    canNavigateBack = (bool)eventArgs.Data["canNavigateBack"];
                    stackLength = int.Parse(eventArgs.Data["stackLength"].ToString());
                    appPageNavigateBackTo = eventArgs.Data.ContainsKey("appPageNavigateBackTo") ? (string)eventArgs.Data["appPageNavigateBackTo"] : null;
                }
                catch (Exception e)
                {
                    Logger.Warn("Exception caught receiving web app controllerPresented event: {0}", e);
                }
                Logger.Debug("Web app controller presented. canNavigateBack = {0}, stackLength = {1}", canNavigateBack, stackLength);
                CanNavigateBack = canNavigateBack;
                AppPageNavigateBackTo = appPageNavigateBackTo;
            }
        }

        private void Scripting_SetClickOverlay(Dictionary<string,object> args)
        {
            string responseId = GetResponseId(args);
            var id = args.ContainsKey("id") ? args["id"] as string : null;

            var frame = GetOpenUrlWebViewRect(args);
            double x = frame.X;
            double y = frame.Y;
            double w = frame.Width;
            double h = frame.Height;

            var popup   = new Popup();
            var overlay = new Button();

            overlay.Style  = Application.Current.Resources["TransparentButtonStyle"] as Style;
            overlay.Width  = w;
            overlay.Height = h;
            popup.HorizontalOffset = x;
            popup.VerticalOffset   = y;
            popup.Child            = overlay;

            overlay.Click += ((RoutedEventHandler)delegate(Object r, RoutedEventArgs eventArgs)
            {
                var result = new Dictionary<string, object> {};
                var t = InvokeApplicationCallbackForResponseId(responseId, result, true);
            });

            popup.Closed += ((EventHandler<Object>)delegate(Object r, Object eventArgs)
            {
                var result = new Dictionary<string, object> {};
                var t = InvokeApplicationCallbackForResponseId(responseId, result, true);
                if (!string.IsNullOrEmpty(id) && openClickOverlayPopups.ContainsKey(id))
                {
                    openClickOverlayPopups.Remove(id);
                }
            });

            if (!string.IsNullOrEmpty(id))
            {
                openClickOverlayPopups[id] = popup;
            }
            popup.IsOpen = true;
        }

        private void Scripting_UnsetClickOverlay(Dictionary<string,object> args)
        {
            var id = args.ContainsKey("id") ? args["id"] as string : null;
            if (!string.IsNullOrEmpty(id) && openClickOverlayPopups.ContainsKey(id))
            {
                var popup = openClickOverlayPopups[id];
                if (popup != null)
                {
                    popup.IsOpen = false;
                }
            }
        }

        private Rect GetOpenUrlWebViewRect(Dictionary<string,object> args)
        {
            double scaleFactor = 1.0;
            if (args.ContainsKey(kScriptingOpenUrlWindowWidth))
            {
                var windowWidth = (double)args[kScriptingOpenUrlWindowWidth];
                scaleFactor = webViewPage.ActualWidth / windowWidth;
            }
            double x = args.ContainsKey("x") ? (double)args["x"]*scaleFactor : 0;
            double y = args.ContainsKey("y") ? (double)args["y"]*scaleFactor : 0;
            double w = args.ContainsKey(kScriptingOpenUrlWidth)  ? (double)args[kScriptingOpenUrlWidth]*scaleFactor  : webViewPage.ActualWidth;
            double h = args.ContainsKey(kScriptingOpenUrlHeight) ? (double)args[kScriptingOpenUrlHeight]*scaleFactor : webViewPage.ActualHeight;
            return new Rect(x, y, w, h);
        }

        private async Task Scripting_OpenUrl(Dictionary<string,object> args)
        {
            string urlString = args.ContainsKey("url") ? args["url"] as string : null;
            if (!string.IsNullOrEmpty(urlString))
            {
                var url = Utils.UriUtilities.CreateUri(urlString);
                var segue = args.ContainsKey("urlSegue") ? args["urlSegue"] as string : null;
                var origin = args.ContainsKey("urlOrigin") ? args["urlOrigin"] as string : null;
                var responseId = GetResponseId(args);
				if (segue == "present")
				{
					await Dispatcher.RunIdleAsync(a =>
					{
                        var service = ExternalContentService.GetService(url);
                        var fullScreenMediaController = new FullScreenMediaController();
                        fullScreenMediaController.Container = webViewPage.WebViewContainer;
                        var file = (string)args["file"];

                        fullScreenMediaController.PresentVideo(url, service.ContentType, file);
                    });
                }
                else if (segue == "modal")
                {
                    try
                    {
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
                        var openBrowser = true;
                        await Dispatcher.RunIdleAsync(a =>
                        {
                            var service = ExternalContentService.GetService(url);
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
                            NavigationManager.GoOffsite(urlString);
                        }
                    }
                    else
                    {
                        await Dispatcher.RunIdleAsync(a => { webViewPage.LoadUrlInWebView(urlString); });
                    }
                }
            }
        }

        private async Task Scripting_PhotoCaptureUpload(Dictionary<string,object> args)
        {
            if (args != null)
            {
                string tempFilePath_400x400, uploadToken_400x400, tempFilePath_original, uploadToken_original;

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
                        short orientation = (short) origProps.Orientation;
                        if (origProps.Width == 0 || origProps.Height == 0)
                        {
                            origProps = await file400.Properties.GetImagePropertiesAsync();
                        }
                        
                        double THUMB_SIZE = 140.0;
                        if (origProps.Width > 0 && origProps.Height > 0)
                        {
                            var file140Path = await GetScaledImageFileToUploadAsString(uploadToken_400x400, file400, (uint)THUMB_SIZE, (uint)THUMB_SIZE, orientation);
                            var fileScaledPath = await GetScaledImageFileToUploadAsString((uploadToken_original + "-scaled"), origFile, (uint)(Math.Abs(origProps.Width)), (uint)(Math.Abs(origProps.Height)), (short)origProps.Orientation);
                            var kUploadFilePathsKey = "localImageURIs";
                            var kCroppedImageFileURIsKey = "filePath_400x400";
                            var kScaledImageFileURIsKey = "filePath_original";

                            var resultDict = new Dictionary<string, object>();
                            var accessTokenDict = new Dictionary<string, object>();
                            var bytes = new byte[UploadManager.AccessTokenLength];
                            SystemRNG.GetBytes(bytes);
                            accessTokenDict[uploadToken_400x400] = bytes;
                            UploadManager.SetAccessTokenMetadata(accessTokenDict);
                            resultDict[kUploadFilePathsKey] = new Dictionary<string, string> { { kCroppedImageFileURIsKey, file140Path }, { kScaledImageFileURIsKey, fileScaledPath } };
                            var responseId = GetResponseId(args);
                            await InvokeApplicationCallbackForResponseId(responseId, resultDict);
                        }
                    }
                    else
                    {
                        Logger.Warn("Unable to create StorageFile from urls provided.");
                    }
                }
            }
        }

        async void BackgroundAudio_StateChanged(object sender, BackgroundAudioStateChangeEventArgs e)
        {
            var result = new Dictionary<string, object> 
            {
                {"state", (e.State == StateName.Paused) ? "PAUSED" : (e.State == StateName.Playing) ? "PLAYING" : "ENDED"}
            };

            await InvokeApplicationCallback("audioStateUpdated", result);
        }

        private async Task Scripting_PinToStart(Dictionary<string, object> args)
        {
            await Task.WhenAny(PinToStart(args), Task.Delay(1000));
            await RespondWithSuccess(args);
        }

        private void Scripting_Audio_Pause(Dictionary<string,object> args)
        {
            if (backgroundAudio != null)
            {
                backgroundAudio.Pause();
            }
        }

        private void Scripting_Audio_Resume(Dictionary<string,object> args)
        {
            if (backgroundAudio != null)
            {
                backgroundAudio.Resume();
            }
        }
            
        private void Scripting_Audio_Seek(Dictionary<string,object> args)
        {
            if (backgroundAudio != null && args.ContainsKey(kScriptingAudioTime))
            {
                backgroundAudio.Seek((double)args[kScriptingAudioTime]);
            }
        }

        private void Scripting_Audio_Stop(Dictionary<string,object> args)
        {
            if (backgroundAudio != null)
            {
                backgroundAudio.Stop();
            }
        }

        private void Scripting_Audio_Next(Dictionary<string,object> args)
        {
            if (backgroundAudio != null)
            {
                backgroundAudio.Next();
            }
        }

        private void Scripting_Audio_Previous(Dictionary<string,object> args)
        {
            if (backgroundAudio != null)
            {
                backgroundAudio.Previous();
            }
        }

        private async Task Scripting_Audio_GetPosition(Dictionary<string,object> args)
        {
            double? position = null;

            if (backgroundAudio != null)
            {
                position = backgroundAudio.GetPosition();
            }

            await InvokeApplicationCallbackForResponseId(GetResponseId(args), position);
        }

        private async Task Scripting_Audio_GetDuration(Dictionary<string,object> args)
        {
            double? duration = null;

            if (backgroundAudio != null)
            {
                duration = backgroundAudio.GetDuration();
            }

            await InvokeApplicationCallbackForResponseId(GetResponseId(args), duration);
        }

        private void Scripting_Audio_SetPlaylist(Dictionary<string,object> args)
        {
            var playlist = args.ContainsKey(kScriptingAudioPlaylist) ? args[kScriptingAudioPlaylist] as JsonArray : null;
            if (backgroundAudio != null)
            {
                backgroundAudio.Stop();
            }
            if (playlist != null)
            {
                var fenvodexPlaylist = new BackgroundAudioPlaylist();
                foreach (var jsonPlaylistItem in playlist)
                {
                    try
                    {
                        var jsonObject = jsonPlaylistItem.GetObject();
                        var audioUri = (jsonObject["audioURL"].ValueType == JsonValueType.String) ? ConvertUtils.UriFromString(jsonObject["audioURL"].GetString()) : null;
                        if (audioUri != null) 
                        {
                            fenvodexPlaylist.Add(new BackgroundAudioPlaylistItem {
                                AudioUri  = audioUri,
                                Id        = (jsonObject["id"].ValueType == JsonValueType.String) ? jsonObject["id"].GetString() : null,
                                Artist    = (jsonObject["artist"].ValueType == JsonValueType.String) ? jsonObject["artist"].GetString() : null,
                                Title     = (jsonObject["title"].ValueType == JsonValueType.String) ? jsonObject["title"].GetString() : null,
                                ImageUri  = (jsonObject["imageURL"].ValueType == JsonValueType.String) ? ConvertUtils.UriFromString(jsonObject["imageURL"].GetString()) : null,
                                ItemUri   = (jsonObject["itemURL"].ValueType == JsonValueType.String) ? ConvertUtils.UriFromString(jsonObject["itemURL"].GetString()) : null,
                                FlipRoute = (jsonObject["flipRoute"].ValueType == JsonValueType.String) ? jsonObject["flipRoute"].GetString() : null
                            });
                        }
                    } 
                    catch (Exception e)
                    {
                        Logger.Warn("Skipping audio playlist item due to bad input: {0}", e);
                    }
                }
                if (fenvodexPlaylist.Count > 0)
                {
                    if (backgroundAudio == null)
                    {
                        backgroundAudio = new BackgroundAudio();
                        backgroundAudio.Initialize();
                        backgroundAudio.StateChanged += BackgroundAudio_StateChanged;
                    }
                    if (audioControls == null)
                    {
                        audioControls = new AudioControls();
                    }
                    audioControls.AttachToBackgroundAudio(backgroundAudio);
                    audioControls.Visibility = Visibility.Collapsed;
                    if (audioControls.Parent == null)
                    {
                        webViewPage.AbsoluteCanvas.Children.Add(audioControls);
                    }
                    backgroundAudio.SetPlaylist(fenvodexPlaylist);
                    backgroundAudio.Play(0);
                }
            }
        }

        private void Scripting_Audio_ShowControls(Dictionary<string,object> args)
        {
            double x = args.ContainsKey(kScriptingShowPopupMenuPositionX) ? (double)args[kScriptingShowPopupMenuPositionX] : webViewPage.ActualWidth / 2;
            double y = args.ContainsKey(kScriptingShowPopupMenuPositionY) ? (double)args[kScriptingShowPopupMenuPositionY] : webViewPage.ActualHeight / 2;
            double w = args.ContainsKey(kScriptingShowPopupMenuPositionWidth) ? (double)args[kScriptingShowPopupMenuPositionWidth] : 0;
            double h = args.ContainsKey(kScriptingShowPopupMenuPositionHeight) ? (double)args[kScriptingShowPopupMenuPositionHeight] : 0;
            if (audioControls != null)
            {
                Canvas.SetLeft(audioControls, 50);
                Canvas.SetTop(audioControls, y - audioControls.Height);
                audioControls.Visibility = Visibility.Visible;
            }
        }

        private void Scripting_Audio_HideControls(Dictionary<string,object> args)
        {
            if (audioControls != null)
            {
                audioControls.Visibility = Visibility.Collapsed;
            }
        }

        private void Scripting_PopToHome(Dictionary<string,object> args)
        {
            webViewPage.GoHome(this, new RoutedEventArgs());
        }

        private async Task Scripting_PopWebView(Dictionary<string,object> args)
        {
            await Dispatcher.RunIdleAsync(a => 
            {
                if (webViewPage.WebView.CanGoBack)
                {
                    webViewPage.WebView.GoBack();
                }
                else
                {
                    webViewPage.GoHome(this, new RoutedEventArgs());
                }
            });
        }

        private async Task Scripting_RateInAppStore(Dictionary<string,object> args)
        {
            await Launcher.LaunchUriAsync(new Uri(@"zune:reviewapp?appid=XXXXXXXXXXXXXX"));
        }

        private async Task Scripting_ResetTuuid(Dictionary<string,object> args)
        {
			Logger.Debug("Received identity.resetTUUID request");
            LocalSettings.Instance.RemoveValue(LocalSettingsKey.Tuuid);
            LocalSettings.Instance.RemoveValue(LocalSettingsKey.ResetTuuid);
            Metrics.Instance.StartNewSession();
            PersistentStore.RemoveAllObjectsGettingKeysFromValueProperty("cachedRemoteDict_", "key", Globals.CacheDatabaseHelperName);
            await RespondWithSuccess(args);
        }
    }
}
