/*
 * Passes background audio state changes on to the play-state update, and handles a scripting
 * request by sending the web view page back.
 */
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



    /// <summary>
    /// Only the new state is taken from the event args, and callers cannot await this method.
    /// </summary>
    public async void AudioStateDidChange(BackgroundAudioStateChangeEventArgs e)
    {
      await AudioUpdatePlayState(e.NewState);
    }


    /// <summary>
    /// The args dictionary is not read, and the returned task finishes once the page's GoBack call
    /// has finished.
    /// </summary>
    private async Task Scripting_OpenWebreaderPage(Dictionary<string, object> args)
    {
      // The call passes this bridge as the sender and a new RoutedEventArgs, the same pair of
      // arguments a routed UI event would supply.
      await webViewPage.GoBack(this, new RoutedEventArgs());
    }

  }
}
