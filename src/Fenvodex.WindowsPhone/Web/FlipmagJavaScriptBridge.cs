using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Data.Json;
using Windows.UI.Xaml.Controls;

namespace Fenvodex.Web
{
    /// <summary>
    /// JavaScriptBridge between FlipmagPage and the flipmag reader (EAP) that runs in the page's WebView.
    /// The reader notifies "OpenUrl" and "FirstReady"; the page asks the reader for its current page and
    /// the user's flip data through the reader's global app object.
    /// </summary>
    public class FlipmagJavaScriptBridge : JavaScriptBridge
    {
        private const string kEAPApp = "window.flEAPApp";
        private const string kScriptingOpenUrl = "OpenUrl";
        private const string kScriptingFirstReady = "FirstReady";
        private const string kDefaultStartPage = "0";

        public event EventHandler<FlipmagOpenUrlEventArgs> OpenUrlRequested;
        public event EventHandler<EventArgs> FirstReady;

        public FlipmagJavaScriptBridge(WebView webView)
            : base(webView)
        {
            AddScriptingDelegate(kScriptingOpenUrl, Scripting_OpenUrl);
            AddScriptingDelegate(kScriptingFirstReady, Scripting_FirstReady);
        }

        private void Scripting_OpenUrl(Dictionary<string, object> args)
        {
            if (OpenUrlRequested != null)
            {
                OpenUrlRequested(this, new FlipmagOpenUrlEventArgs(args));
            }
        }

        private void Scripting_FirstReady(Dictionary<string, object> args)
        {
            if (FirstReady != null)
            {
                FirstReady(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets the page the reader is showing, to start there again when the page state is restored.
        /// </summary>
        public async Task<string> GetCurrentPage()
        {
            string script = string.Format("{0} && {0}.getCurrentPage ? String({0}.getCurrentPage()) : ''", kEAPApp);
            string currentPage = await InvokeJavaScript(script);
            return string.IsNullOrEmpty(currentPage) ? kDefaultStartPage : currentPage;
        }

        /// <summary>
        /// Gets the user's flip actions in the reader ("flip_count", "page_num"), or null when the reader has none.
        /// </summary>
        public async Task<Dictionary<string, object>> GetUserFlipActionData()
        {
            string script = string.Format("{0} && {0}.getUserFlipActionData ? JSON.stringify({0}.getUserFlipActionData()) : ''", kEAPApp);
            string response = await InvokeJavaScript(script);
            JsonObject jsonObject;
            if (!string.IsNullOrEmpty(response) && JsonObject.TryParse(response, out jsonObject))
            {
                return ConvertJsonObjectToDictionary(jsonObject);
            }
            return null;
        }
    }
}
