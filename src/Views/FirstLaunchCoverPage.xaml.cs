/*
 * Runs the first-launch cover page. When the page loads, it builds the terms-and-privacy line from
 * a localized format string, replacing the two anchor elements with hyperlinks whose clicks open
 * configured URLs in the system browser. For Chinese device languages it overrides the subtitle.
 * Navigation overrides report usage events when the page is entered and left. The Get Started and
 * Sign in handlers move the user to a picker page or to sign-in.
 */
using Fenvodex.Common;
using Fenvodex.Static;
using Fenvodex.Device;
using Fenvodex.Models;
using Fenvodex.Services;
using Fenvodex.Strings;
using Windows.UI.Popups;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Documents;
using System;
using System.Threading.Tasks;
using Windows.UI.Xaml.Input;

namespace Fenvodex.Views {
    public sealed partial class FirstLaunchCoverPage : BasePage {
        public FirstLaunchCoverPage() {
            this.InitializeComponent();
            this.Loaded += FirstLaunchCoverPage_Loaded;
        }

        private void FirstLaunchCoverPage_Loaded(object sender, RoutedEventArgs e) {
            // The format must contain an anchor, then a closing "a>", then a second anchor written
            // as <a href="{1}". Without these, IndexOf returns -1 and the Substring calls throw.
            // For "Accept <a href="{0}">Terms</a> and <a href="{1}">Privacy</a>", the first run is
            // "Accept " and the middle run is " and ".
            string termsFormat = ClientStrings.Instance.Get("first_launch_category_picker_terms_format");
            // Clear decoration and strings.
            TermsAndPrivacyText.Inlines.Clear();

            // Beginning of the terms string.
            TermsAndPrivacyText.Inlines.Add(new Run { Text = termsFormat.Substring(0, termsFormat.IndexOf("<")) });

            // The terms string, which should be a hyperlink and properly decorated.
            var termsLink = new Hyperlink { Foreground = new SolidColorBrush(Colors.White) };
            // The link text comes from a separate string key, not from the text inside the anchor.
            termsLink.Inlines.Add(new Run { Text = ClientStrings.Instance.Get("about_screen_terms_of_use") });
            termsLink.Click += TermsText_Click;
            TermsAndPrivacyText.Inlines.Add(termsLink);

            // The second part of the terms string.
            TermsAndPrivacyText.Inlines.Add(new Run { Text = termsFormat.Substring(termsFormat.IndexOf("a>") + 2, termsFormat.IndexOf("<a href=\"{1}\"") - termsFormat.IndexOf("a>") - 2) });

            // The privacy string, which should be a hyperlink and properly decorated.
            var privacyLink = new Hyperlink { Foreground = new SolidColorBrush(Colors.White) };
            privacyLink.Inlines.Add(new Run { Text = ClientStrings.Instance.Get("about_screen_privacy_policy") });
            privacyLink.Click += PrivacyText_Click;
            TermsAndPrivacyText.Inlines.Add(privacyLink);

            // The subtitle is set only for Simplified or Traditional Chinese language tags. Any
            // other language keeps the subtitle text from the markup.
            if (DeviceInfo.Language.IndexOf("zh-Hans") != -1)
            {
                this.SubtitleText.Text = "发现 · 收集 · 分享\n好内容";
            }
            else if (DeviceInfo.Language.IndexOf("zh-Hant") != -1)
            {
                this.SubtitleText.Text = "發現 · 收集 · 分享\n好內容";
            }
        }

        /// <summary>
        /// Records entry to the cover step for a new user each time the page is navigated to.
        /// </summary>
        protected override async Task OnNavigatedToInternalAsync(NavigationEventArgs e) {
            await Usage.Instance.EmitFirstLaunchEnter("cover", "new_user");
        }

        protected override async Task OnNavigatedFromInternalAsync(NavigationEventArgs e) {
            // Counts the exit as true only when the next page is sign-in or one of the two
            // pickers, the pages this page's own handlers open.
            if (e.SourcePageType == typeof(SignInPage) || e.SourcePageType == typeof(TopicPickerPage) || e.SourcePageType == typeof(CategoryPickerPage)) {
                await Usage.Instance.EmitFirstLaunchExit("cover", true, "new_user", "fenvodex", 0, 0);
            } else {
                await Usage.Instance.EmitFirstLaunchExit("cover", false, "new_user", "fenvodex", 0, 0);
            }
        }

        // user presses "Get Started" button, take them to the topic or category picker page
        private void GetStartedButton_Click(object sender, RoutedEventArgs e) {
            // Topic picker is opened with the "FirstLaunch" parameter when EnableTopic is set;
            // otherwise the category picker is opened with no parameter.
            if (LocalSettings.Instance.GetBool(LocalSettingsKey.EnableTopic)) {
                App.NavigateToPageIfNeeded(typeof(TopicPickerPage), "FirstLaunch");
            } else {
                App.NavigateToPageIfNeeded(typeof(CategoryPickerPage), null);
            }
        }

        // user pressed "Sign in" text, take them to sign-in workflow
        private void SignInText_PointerReleased(object sender, PointerRoutedEventArgs e) {
            App.NavigateToPageIfNeeded(typeof(SignInPage), null);
        }

        // user clicks Terms, open them in the browser
        private async void TermsText_Click(Hyperlink sender, HyperlinkClickEventArgs args) {
            // The URL comes from app config under this key, falling back to the built-in default.
            // LaunchUriAsync hands it to the system's default handler.
            var termsUri = new System.Uri((string)AppConfig.Instance.Get("TermsOfUseURLString", "http://www.newsreader.example/terms"));

            var success = await Windows.System.Launcher.LaunchUriAsync(termsUri);
        }

        // user clicks on Privacy Policy, open it in the browser
        private async void PrivacyText_Click(Hyperlink sender, HyperlinkClickEventArgs args) {
            // Works like the terms handler, but reads the privacy-policy config key and its
            // default URL.
            var termsUri = new System.Uri((string)AppConfig.Instance.Get("PrivacyPolicyURLString", "http://www.newsreader.example/privacy"));

            var success = await Windows.System.Launcher.LaunchUriAsync(termsUri);
        }
    }
}
