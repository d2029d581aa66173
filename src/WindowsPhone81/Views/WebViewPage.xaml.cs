using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Fenvodex.Utils;
using Fenvodex.Views;
using Windows.Data.Json;
using Windows.Foundation;
using Windows.Security.Cryptography;
using Windows.Storage;
using Windows.Storage.Provider;
using Windows.Storage.Streams;
using Windows.System;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Fenvodex.Strings;

namespace Fenvodex.Web
{
	/// <summary>
	/// A JavaScript bridge with functions that are apprpriate for a separate web view inside a popup.
	/// </summary>
	public partial class WebAppJavaScriptBridge : JavaScriptBridge
	{
		/// <summary>
		/// Present a native UI that displays a URL, parameterized by the arguments provided.
		/// </summary>
		/// <param name="args">
		/// Arguments to open function that control the display of the web view.
		/// </param>
		private async Task Scripting_OpenUrl(Dictionary<string, object> args)
		{
			string url = args.ContainsKey("url") ? (string)args["url"] : null;
			string responseBaseUrl = args.ContainsKey(kScriptingOpenUrlResponseBaseUrl) ? (string)args[kScriptingOpenUrlResponseBaseUrl] : null;
			string target = args.ContainsKey(kScriptingOpenUrlTarget) ? (string)args[kScriptingOpenUrlTarget] : null;
			string title = args.ContainsKey("title") ? (string)args["title"] : null;
			// A missing key or a null value falls back to false. Only a present, non-null value is
			// unboxed.
			bool clearCookies = args.ContainsKey(kScriptingOpenUrlClearCookies) && args[kScriptingOpenUrlClearCookies] != null ? (bool)args[kScriptingOpenUrlClearCookies] : false;
			string id = args.ContainsKey("id") ? args["id"] as string : null;

			Rect webViewRect = GetOpenUrlWebViewRect(args);
			double webViewX = webViewRect.X, webViewY = webViewRect.Y, webViewWidth = webViewRect.Width, webViewHeight = webViewRect.Height;

			String transitionStyle = args.ContainsKey(kScriptingOpenUrlTransitionStyle) ? args[kScriptingOpenUrlTransitionStyle] as string : null;
			// showHeader defaults to true, unlike the other flags. These nullables are never null,
			// so the later "?? false" never takes effect.
			bool? showHeader = args.ContainsKey(kScriptingOpenUrlShowHeader) && args[kScriptingOpenUrlShowHeader] != null ? (bool)args[kScriptingOpenUrlShowHeader] : true;
			bool? showNavigationProgressBar = args.ContainsKey(kScriptingOpenUrlShowNavigationProgressBar) && args[kScriptingOpenUrlShowNavigationProgressBar] != null ? (bool)args[kScriptingOpenUrlShowNavigationProgressBar] : false;
			bool? showError = args.ContainsKey(kScriptingOpenUrlShowError) && args[kScriptingOpenUrlShowError] != null ? (bool)args[kScriptingOpenUrlShowError] : false;
			bool? allowBackNavigation = args.ContainsKey(kScriptingOpenUrlAllowBackNavigation) && args[kScriptingOpenUrlAllowBackNavigation] != null ? (bool)args[kScriptingOpenUrlAllowBackNavigation] : false;
			string windowCloseButtonSelector = args.ContainsKey(kScriptingOpenUrlCloseButtonSelector) ? args[kScriptingOpenUrlCloseButtonSelector] as string : null;
			string backgroundColorLoaded = args.ContainsKey(kScriptingOpenUrlBackgroundColorLoaded) ? args[kScriptingOpenUrlBackgroundColorLoaded] as string : null;
			string backgroundColorLoading = args.ContainsKey(kScriptingOpenUrlBackgroundColorLoading) ? args[kScriptingOpenUrlBackgroundColorLoading] as string : null;
			string responseId = this.GetResponseId(args);

			try
			{
				if (String.IsNullOrEmpty(url))
				{
					// An empty or missing url is answered at once with null, and nothing opens.
					await ScriptNotifyRespond(responseId, null);
				}
				else if (String.Equals(target, "_windefaultbrowser"))
				{
					// This path and the page-stack path send no response to the script.
					await Launcher.LaunchUriAsync (new Uri(url));
				}
				else if (String.Equals(target, "_winapppagestack"))
				{
					webViewPage.Frame.Navigate (typeof(Views.WebViewPage), url);
				}
				else
				{
					bool isModal = true;
					double popupLeft = webViewX;
					double popupTop = webViewY;
					PaneThemeTransition popupTransition = null;

					// calculations for point at which to show popup based on different styles
					switch (transitionStyle)
					{
						case "flyout":
						case "flyoutRight": // flyout from right
							// Right-aligns the popup. For example, with a page 400 wide and a
							// popup 300 wide, the left edge is 100. "flyout" behaves the same as
							// "flyoutRight".
							popupLeft = webViewPage.ActualWidth - webViewWidth;
							PaneThemeTransition popupRight = new PaneThemeTransition();
							popupRight.Edge = EdgeTransitionLocation.Right;
							popupTransition = popupRight;
							break;
						case "flyoutLeft": // flyout from left
							popupLeft = 0;
							PaneThemeTransition popupLeft_Transition = new PaneThemeTransition();
							popupLeft_Transition.Edge = EdgeTransitionLocation.Left;
							popupTransition = popupLeft_Transition;
							break;
						case "flyoutBottom": // flyout from bottom
							// Bottom-aligns the popup the same way, using the page height minus
							// the popup height.
							popupTop = webViewPage.ActualHeight - webViewHeight;
							PaneThemeTransition popupBottom = new PaneThemeTransition();
							popupBottom.Edge = EdgeTransitionLocation.Bottom;
							popupTransition = popupBottom;
							break;
						case "flyoutTop": // flyout from top
							popupTop = 0;
							PaneThemeTransition popupTop_Transition = new PaneThemeTransition();
							popupTop_Transition.Edge = EdgeTransitionLocation.Top;
							popupTransition = popupTop_Transition;
							break;
						default: // panel at specific x/y
							// Any other or missing style keeps the given x/y. The popup is then
							// not light-dismissed and gets no click eater or transition.
							isModal = false;
							break;
					}

					Popup modalClickEater = null;
					Button transparentButton = null;
					// create a clickable button border that covers the screen around the popup when flyout style
					if (isModal)
					{
						modalClickEater = new Popup();
						transparentButton = new Button();
						transparentButton.Style = Application.Current.Resources["TransparentButtonStyle"] as Style;
						transparentButton.Width = webViewPage.ActualWidth;
						transparentButton.Height = webViewPage.ActualHeight;
						modalClickEater.Child = transparentButton;
						// The click eater is opened before the content popup, so the content popup
						// opened later sits above it and only taps outside it reach the
						// transparent button.
						modalClickEater.IsOpen = true;
					}

					WebViewPage page = new WebViewPage();

					Popup popup = new Popup();

					// custom properties to configure WebViewPage
					page.IncludeBackBar = showHeader ?? false;
					page.AllowBackNavigation = allowBackNavigation ?? false;
					page.IncludeNavigationProgressBar = showNavigationProgressBar ?? false;
					page.IncludeErrorPanel = showError ?? false;
					page.Width = webViewWidth;
					page.Height = webViewHeight;

					popup.HorizontalOffset = popupLeft;
					popup.VerticalOffset = popupTop;

					popup.Child = page;

					popup.IsLightDismissEnabled = isModal;
			
					webViewPage.RootElement.Children.Add(popup);
					if (popupTransition != null)
					{
						popup.ChildTransitions = new TransitionCollection();
						popup.ChildTransitions.Add(popupTransition);
					};

					if (!String.IsNullOrEmpty(title))
					{
						page.SetBackBarTitleText(title);
					}
					
					if (!String.IsNullOrEmpty(backgroundColorLoaded))
					{
						try
						{
							// On a bad colour string the exception is logged and the page keeps
							// its default colour.
							page.BackgroundColorLoaded = ConvertUtils.ColorFromRGBString (backgroundColorLoaded);
						}
						catch (Exception e)
						{
							Logger.Info ("Received bad hex code for OpenUrl backgroundColorLoaded: {0}", e);
						}
					}
					if (!String.IsNullOrEmpty(backgroundColorLoading))
					{
						try
						{
							page.BackgroundColorLoading = ConvertUtils.ColorFromRGBString (backgroundColorLoading);
						}
						catch (Exception e)
						{
							Logger.Info ("Received bad hex code for OpenUrl backgroundColorLoading: {0}", e);
						}
					}

					// Exact double equality. Only a popup matching the page size in both
					// dimensions is registered.
					if ((webViewWidth == webViewPage.ActualWidth) && (webViewHeight == webViewPage.ActualHeight))
					{
						// a full-screen page of WebViewPage is being presented, so register it with the super to be updated on layout changes
						webViewPage.RegisterLayoutUnawareControl (page);
					}

					// Initialize the optional window-close button behavior. Checking for
					// non-empty button selector is currently sufficient to initialize
					// window close behavior.
					string windowCloseUrl = null;
					string windowCloseButtonScript = null;
					if (!String.IsNullOrEmpty(windowCloseButtonSelector))
					{
						// Base the response URL on the instance web server domain
						windowCloseUrl = string.Format ("{0}/oauthresponse?action=windowclose", Fenvodex.Strings.LocalSettings.Instance.GetString(Fenvodex.Strings.LocalSettingsKey.WebServerHost));
						
						// Both values go through JSON string encoding so that quotes or
						// backslashes in them cannot end the JavaScript string literal early.
						windowCloseButtonScript = "try { var closeElements = document.querySelectorAll("
							+ JsonValue.CreateStringValue(windowCloseButtonSelector).Stringify()
							+ "); for (var i = 0; i < closeElements.length; i++) { closeElements[i].onclick = function() { window.location = "
							+ JsonValue.CreateStringValue(windowCloseUrl ?? string.Empty).Stringify()
							+ "; }; } } catch (e) {}";
					}

					// Shared by the Closed, NavigationStarting and NavigationCompleted handlers so
					// that the script gets exactly one response, from whichever of them fires
					// first.
					bool responded = false;
					popup.Closed += async (sender, x) =>
					{
						// Dismiss modal click eater when window is closed
						if (modalClickEater != null)
						{
							modalClickEater.IsOpen = false;
						}
						if (!responded)
						{
							responded = true;
							await ScriptNotifyRespond(responseId, page.GetCurrentLocation());
						}
					};

					// Only listen for navigation events if a responseBaseUrl was supplied.
					if (!String.IsNullOrEmpty(responseBaseUrl))
					{
						page.NavigationStarting += async (sender, e) =>
						{
							// This is a prefix match, so any query or path after responseBaseUrl
							// still counts. The response URL is tested before the window-close
							// URL.
							if (e.Uri != null && e.Uri.AbsoluteUri.StartsWith(responseBaseUrl))
							{
								if (!responded)
								{
									responded = true;
									await ScriptNotifyRespond(responseId, e.Uri.AbsoluteUri);
									// Closing the popup fires Closed. That handler finds responded
									// already set and does not send a second response.
									popup.IsOpen = false;
								}
							}
							// Perform a window close if the instance web server close action is
							// specifically requested.
							else if (e.Uri != null && !String.IsNullOrEmpty(windowCloseUrl) && e.Uri.AbsoluteUri.StartsWith(windowCloseUrl))
							{
								popup.IsOpen = false;
							}
						};

						// Handles the same URLs as NavigationStarting, so a match is caught by
						// whichever event sees it first.
						page.NavigationCompleted += async (sender, e) =>
						{
							if (e.Uri != null && e.Uri.AbsoluteUri.StartsWith(responseBaseUrl))
							{
								if (!responded)
								{
									responded = true;
									await ScriptNotifyRespond(responseId, e.Uri.AbsoluteUri);
									popup.IsOpen = false;
								}
							}
							else if (e.Uri != null && !String.IsNullOrEmpty(windowCloseUrl) && e.Uri.AbsoluteUri.StartsWith(windowCloseUrl))
							{
								popup.IsOpen = false;
							}
							// Inject a close handler into the loaded page
							else if (!string.IsNullOrEmpty (windowCloseButtonScript) && page.JavaScriptBridge != null)
							{
								// The close handlers are injected again after every completed load
								// that is neither the response URL nor the close URL, because each
								// new document loses them.
								await page.JavaScriptBridge.InvokeJavaScript (windowCloseButtonScript);
							}
						};
					}

					// Close the popup when the click eater around it is tapped
					if (transparentButton != null)
					{
						transparentButton.Click += (object sender, RoutedEventArgs e) =>
						{
							popup.IsOpen = false;
						};
					}

					// The popup is opened before Navigate. If navigation throws, closing it runs
					// the Closed handler, which still sends the one response with the page's
					// current location.
					popup.IsOpen = true;

					try
					{
						// ms-local-stream URIs need the extension required by the stream resolver.
						var uri = new Uri (url);
						if (string.Equals (uri.Scheme, "ms-local-stream"))
						{
							uri = PrefetchStreamUriResolver.AddRequiredExtension (uri);
						}
						page.Navigate(uri);

						// Popups without an id go into a list. A repeated id replaces the earlier
						// dictionary entry, and the earlier popup stays open.
						if (String.IsNullOrEmpty(id))
						{
							openUnidentifiedWebViewPopups.Add(popup);
						}
						else
						{
							openWebViewPopups[id] = popup;
						}
					}
					catch (Exception popupException)
					{
						// If we could not navigate to this URL, which was likely malformed,
						// then close the popup here and move along.
						Logger.Debug ("Caught exception navigating in Scripting_OpenUrl to {0}, so closing popup: {1}", url, popupException);
						// This raises Closed, which responds to the caller, so no separate
						// response is sent here.
						popup.IsOpen = false;
					}
				}
			}
			catch (Exception e)
			{
				Logger.Debug ("Caught exception in Scripting_OpenUrl: {0}", e);
				// Any failure before the popup is set up is answered with null, so the script is
				// not left waiting.
				await ScriptNotifyRespond(responseId, null);
				return;
			}
		}

		/// <summary>
		/// Displays a native UI that allows the user to add media to a slot in this app.
		/// For example, people would usually use this workflow to select a cover photo, a profile photo, or an icon. Presents a menu to take or select a photo, then pass back the JPEG image data to a Javascript callback to do what it will.
		/// </summary>
		/// <param name="args">
		/// Required arguments specifying what asset to upload, so client server side code can configure the upload appropriately.
		/// </param>
		private async Task Scripting_PhotoCaptureUpload(Dictionary<string, object> args)
		{
			string currentValue = args.ContainsKey(kScriptingPhotoCaptureUploadCurrentValue) ? args[kScriptingPhotoCaptureUploadCurrentValue] as string : null;
			// When no position is given, the picker anchors at the page centre as a 1×1 rectangle.
			double popupPositionX = args.ContainsKey(kScriptingPhotoCaptureUploadPopupPositionX) ? (double)args[kScriptingPhotoCaptureUploadPopupPositionX] : (double)webViewPage.ActualWidth / 2;
			double popupPositionY = args.ContainsKey(kScriptingPhotoCaptureUploadPopupPositionY) ? (double)args[kScriptingPhotoCaptureUploadPopupPositionY] : (double)webViewPage.ActualHeight / 2;
			string responseId = GetResponseId(args);
			try
			{
				await ImageUtils.ChoosePhotoAndUploadUI(currentValue, new Rect( popupPositionX, popupPositionY, 1, 1),
					(string responseUrl) => this.ScriptNotifyRespond(responseId, responseUrl)
				);
			}
			catch (Exception e)
			{
				Logger.Debug ("Uncaught exception in Scripting_PhotoCaptureUpload: {0}", e);
				// No point in calling response here, because the JavaScript caller is
				// already blocked.
			}
		}
	}
}
