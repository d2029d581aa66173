using Fenvodex.Controls;
using Fenvodex.Data;
using Fenvodex.Device;
using Fenvodex.Services;
using Fenvodex.Services.Customize;
using Fenvodex.Services.Flap;
using Fenvodex.Services.News;
using Fenvodex.Services.Package;
using Fenvodex.Static;
using Fenvodex.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.StartScreen;
using Windows.UI.Xaml;
using Fenvodex.Models.Package;
using Windows.Data.Json;
using System.Collections.Concurrent;
using Windows.Graphics.Display;
using Windows.UI.ViewManagement;
using Windows.System;
using Fenvodex.Utils.CacheCleaner;
using Fenvodex.Common;
using Windows.UI.Xaml.Controls;

namespace Fenvodex.Web
{
  public partial class WebAppJavaScriptBridge : JavaScriptBridge
  {

    private async Task Scripting_PinToStart(Dictionary<string, object> args)
    {
      var sectionID = args.ContainsKey("id") ? (string)args["id"] : null;
      var pinToStartDeeplink = args.ContainsKey(kScriptingPinToStartDeeplink) ? (string)args[kScriptingPinToStartDeeplink] : null;
      var pinToStartLabel = args.ContainsKey(kScriptingPinToStartLabel) ? (string)args[kScriptingPinToStartLabel] : String.Empty;
      var labelColor = args.ContainsKey(kScriptingPinToStartLabelColor) && String.Equals((string)args[kScriptingPinToStartLabelColor], "dark", StringComparison.OrdinalIgnoreCase) ? ForegroundText.Dark : ForegroundText.Light;
      var roaming = args.ContainsKey(kScriptingPinToStartRoaming) ? (bool)args[kScriptingPinToStartRoaming] : true;
      var pinToStartConfirmPositionX = args.ContainsKey(kScriptingPinToStartConfirmPositionX) ? (double)args[kScriptingPinToStartConfirmPositionX] : this.webViewPage.ActualWidth / 2.0;
      var pinToStartConfirmPositionY = args.ContainsKey(kScriptingPinToStartConfirmPositionY) ? (double)args[kScriptingPinToStartConfirmPositionY] : this.webViewPage.ActualHeight / 2.0;
      var pinToStartUsageData = args.ContainsKey(kScriptingPinToStartUsageData) ? ConvertJsonObjectToDictionary(args[kScriptingPinToStartUsageData] as JsonObject) : null;

      var responseId = this.GetResponseId(args);

      try
      {
        if (String.IsNullOrEmpty(pinToStartDeeplink) || String.IsNullOrEmpty(sectionID))
        {
          await ScriptNotifyRespond(responseId, false);
          return;
        }

        // Handle images

        var localFileUris = new Dictionary<string, Uri>();
        var remoteFileUris = new Dictionary<string, Uri>();
        var tileImageSizes = new Dictionary<string, string>() {
          {"30x30", null},
          {"70x70", "ms-appx:///Assets/SmallLogo.png"},
          {"150x150", "ms-appx:///Assets/Logo.png"},
          {"310x150", "ms-appx:///Assets/WideLogo.png"},
          {"310x310", "ms-appx:///Assets/LargeLogo.png"},
        };

        foreach (var tileImageSizePair in tileImageSizes)
        {
          var tileImageSize = tileImageSizePair.Key;
          var fallbackLocalFile = tileImageSizePair.Value;
          var tileImageSizeArgumentName = String.Format("image{0}", tileImageSize);
          var remoteFileUriString = args.ContainsKey(tileImageSizeArgumentName) ? args[tileImageSizeArgumentName] as string : null;

          if (!String.IsNullOrEmpty(remoteFileUriString))
          {
            try
            {
              if (!remoteFileUris.ContainsKey(remoteFileUriString))
              {
                var localFileUri = FileUtils.BuildLocalFileUri(true, String.Empty, kTileImageCacheDirectory, sectionID, String.Format("{0}.{1}", tileImageSize, "jpg"));

                await HttpUtils.DownloadRemoteFileToLocalFileUri(new Uri(remoteFileUriString), localFileUri);
                remoteFileUris[remoteFileUriString] = localFileUri;
              }

              localFileUris[tileImageSize] = remoteFileUris[remoteFileUriString];
            }
            catch (Exception e)
            {
              Logger.Debug("Swallowing failure fetching remote image for secondary tile: {0}", e);
            }
          }

          if (!localFileUris.ContainsKey(tileImageSize) && !String.IsNullOrEmpty(fallbackLocalFile))
          {
            localFileUris[tileImageSize] = new Uri(fallbackLocalFile);
          }
        }

        // Create and pin the secondary tile

        var secondaryTile = new SecondaryTile(sectionID,
                                    pinToStartLabel,
                                    pinToStartDeeplink,
                                    (Uri)localFileUris["150x150"],
                                    TileSize.Square150x150);
        if (localFileUris.ContainsKey("310x150")) secondaryTile.VisualElements.Wide310x150Logo = (Uri)localFileUris["310x150"];
        if (localFileUris.ContainsKey("310x310")) secondaryTile.VisualElements.Square310x310Logo = (Uri)localFileUris["310x310"];
        if (localFileUris.ContainsKey("30x30")) secondaryTile.VisualElements.Square30x30Logo = (Uri)localFileUris["30x30"];

        secondaryTile.VisualElements.ShowNameOnSquare150x150Logo = true;
        secondaryTile.VisualElements.ShowNameOnWide310x150Logo = true;
        secondaryTile.VisualElements.ShowNameOnSquare310x310Logo = true;
        secondaryTile.VisualElements.ForegroundText = labelColor;
        secondaryTile.RoamingEnabled = roaming;

        var isPinSuccessful = await secondaryTile.RequestCreateForSelectionAsync(new Windows.Foundation.Rect(pinToStartConfirmPositionX, pinToStartConfirmPositionY, 1, 1), Windows.UI.Popups.Placement.Above);

        await ScriptNotifyRespond(responseId, isPinSuccessful);

        await Fenvodex.Services.Usage.Instance.EmitPinToStart(!String.Equals(pinToStartLabel, secondaryTile.DisplayName), isPinSuccessful, pinToStartUsageData);
        return;
      }
      catch (Exception e)
      {
        Logger.Debug("Uncaught exception in Scripting_PinToStart: {0}", e);
      }

      await ScriptNotifyRespond(responseId, false);
    }


    private async Task Scripting_GetBackgroundAudioPosition(Dictionary<string, object> args)
    {
      var responseId = this.GetResponseId(args);
      if (backgroundAudio != null)
      {
        await ScriptNotifyRespond(responseId, backgroundAudio.Position, false);
      }
      else
      {
        await ScriptNotifyFailure(responseId);
      }
    }


    private async Task Scripting_GetBackgroundAudioDuration(Dictionary<string, object> args)
    {
      var responseId = this.GetResponseId(args);
      if (backgroundAudio != null)
      {
        await ScriptNotifyRespond(responseId, backgroundAudio.Duration, false);
      }
      else
      {
        await ScriptNotifyFailure(responseId);
      }
    }


    public async void AudioStateDidChange(BackgroundAudioStateChangeEventArgs e)
    {
      await AudioUpdatePlayState(e.NewState);
    }


    private async Task Scripting_ResetTuuid(Dictionary<string, object> args)
    {
      Logger.Debug("Scripting_ResetTuuid");
      var responseId = this.GetResponseId(args);

      DeviceInfo.ResetTuuid();
      await ScriptNotifyRespond(responseId, DeviceInfo.Tuuid);
    }

    private async Task Scripting_OpenWebreaderPage(Dictionary<string, object> args)
    {
      await webViewPage.GoBack(this, new RoutedEventArgs());
    }

    private async Task Scripting_RestartApp(Dictionary<string, object> args)
    {
      await (Application.Current as App).ReloadWebApp();
    }

    private async Task Scripting_RateInAppStore(Dictionary<string, object> args)
    {
      string url = Static.AppConfig.Instance.Get("AppRateMeURL");
      Uri reviewUri;

      if (String.IsNullOrEmpty(url))
      {
        reviewUri = new Uri(String.Format("ms-windows-store:REVIEW?PFN={0}", Package.Current.Id.FamilyName));
      }
      else
      {
        reviewUri = new Uri(url, UriKind.Absolute);
      }

      // Launch the store page for reviews
      await Windows.System.Launcher.LaunchUriAsync(reviewUri);
      return;
    }
  }
}
