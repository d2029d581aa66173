/*
 * A page whose IsWebApp reports whether SourceUri belongs to a fixed host suffix. RootElement and
 * AbsoluteCanvas return null, and CanGoBack forwards to MiniBrowserWebView.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Windows.System;
using Windows.UI.ApplicationSettings;
using Windows.UI.Core;
using Windows.ApplicationModel.DataTransfer;
using Windows.Graphics.Display;
using Windows.Networking.BackgroundTransfer;
using Windows.UI;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Fenvodex.Common;
using Fenvodex.Components;
using Fenvodex.Controls;
using Fenvodex.Extensions;
using Fenvodex.Models.SimpleNews.Social;
using Fenvodex.Models.SimpleNews;
using Fenvodex.Models;

namespace Fenvodex.Views
{
    public partial class WebViewPage : Page
    {
        public WebViewPage()
        {
            this.DefaultStyleKey = typeof(WebViewPage);
        }

        /// <summary>
        /// Empty override: it does not call the base implementation.
        /// </summary>
        protected override void OnApplyTemplate()
        {
        }

        #region Properties

        public bool IsWebApp
        {
            get
            {
                const String marker = ".m.newsreader.example";
                // A null SourceUri gives false. Because the suffix begins with a dot, only
                // subdomains match, not the bare host that follows the dot.
                return SourceUri != null && SourceUri.Host.EndsWith(marker);
            }
        }

        public FrameworkElement RootElement
        {
            get
            {
                return null;
            }
        }

        public UIElement AbsoluteCanvas
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Only the class itself can set this property.
        /// </summary>
        public DataPackage LastCapturedScreenshot { get; private set; }

        /// <summary>
        /// Instantiated once per page navigation.
        /// </summary>
        public dynamic JavaScriptBridge { get; private set; }

        #endregion

        /// <summary>
        /// SuppressMessage only affects code analysis and has no effect at run time.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "used for debugging purposes")]
        public Color BackgroundColorLoaded { get; set; }
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "used for debugging purposes")]
        public Color BackgroundColorLoading { get; set; }
        /// <summary>
        /// Reads the web view's state on every access and caches nothing.
        /// </summary>
        public bool CanGoBack { get { return MiniBrowserWebView.CanGoBack; } }
    }
}
