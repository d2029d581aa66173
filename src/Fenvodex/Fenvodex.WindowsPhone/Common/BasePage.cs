using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Windows.ApplicationModel.DataTransfer;
using Windows.Foundation;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;
using Fenvodex.Device;
using Fenvodex.Services;
using Fenvodex.Strings;
using Fenvodex.Utils;
using System.Runtime.InteropServices.WindowsRuntime;

namespace Fenvodex.Common  
{
    public class BasePage : Page
    {

        private const string kReportBugSecondaryItemName = "ReportBugSecondaryButton";
        private const string kDarkModeSecondaryItemName = "DarkModeSecondaryButton";

        DataTransferManager _dataTransferManager;
        bool _active;
        TypedEventHandler<DataTransferManager, DataRequestedEventArgs> _dataRequestHandler;
        TypedEventHandler<DataTransferManager, TargetApplicationChosenEventArgs> _targetApplicationChosenHandler;
        protected bool _requestInProgress = false;

        protected NavigationHelper NavigationHelper { get; private set; }

        protected virtual AppBarClosedDisplayMode BasePageAppBarClosedDisplayMode { get; set; }
        protected virtual bool BasePageAppBarIncludeReportBug { get; set; }
        protected virtual bool BasePageAppBarIncludeDarkMode { get; set; }

        public BasePage()
        {
            this.NavigationHelper = new NavigationHelper(this);
            // Back navigation goes through the virtual GoBack and CanGoBack, so overrides (for
            // example, blocking while a request runs) apply to the helper's back command too.
            this.NavigationHelper.GoBackCommand = new RelayCommand(() => this.GoBack(), () => this.CanGoBack());
            this.Loaded += BasePage_Loaded;
            this.Unloaded += BasePage_Unloaded;
        }

        protected CommandBar EnsureAppBarExists()
        {
            // An existing CommandBar is reused. A new one is created only when the bottom bar is
            // null or is not a CommandBar. In that case it is themed from the app resources and
            // given this page's closed display mode.
            var commandBar = BottomAppBar as CommandBar;
            if (commandBar == null)
            {
                commandBar = new CommandBar()
                {
                    ClosedDisplayMode = this.BasePageAppBarClosedDisplayMode,
                    Background = (Brush)App.Current.Resources["ApplicationBottomAppBarBackgroundThemeBrush"],
                    Foreground = (Brush)App.Current.Resources["ApplicationBottomAppBarForegroundThemeBrush"]
                };
                this.BottomAppBar = commandBar;
            }

            return commandBar;
        }

        private void BasePage_Loaded(object sender, RoutedEventArgs e)
        {
            // Ensure we have the app bar too

            if (BasePageAppBarIncludeDarkMode)
            {
                var commandBar = EnsureAppBarExists();
                bool addReportBug = false;

                // The loop looks for a secondary command that already carries the dark mode name.
                // It exits as soon as one is found, so reloading the page never adds a second
                // toggle. A true addReportBug here means the dark mode button is already present.
                foreach (var secondaryCommand in commandBar.SecondaryCommands)
                {
                    var button = secondaryCommand as AppBarButton;
                    if (String.Equals(button.Name, kDarkModeSecondaryItemName))
                    {
                        addReportBug = true;
                        break;
                    }
                }
                if (!addReportBug)
                {
                    commandBar.SecondaryCommands.Add(GenerateDarkModeButton());
                }
            };

            // Register sharing code
            _dataRequestHandler = new TypedEventHandler<DataTransferManager, DataRequestedEventArgs>(this.OnDataRequested);
            _targetApplicationChosenHandler = new TypedEventHandler<DataTransferManager, TargetApplicationChosenEventArgs>(this.OnTargetApplicationChosen);

            // A failure to get the transfer manager or register with it is logged and swallowed,
            // so page loading continues without sharing.
            try
            {
                _dataTransferManager = DataTransferManager.GetForCurrentView();
                _dataTransferManager.DataRequested += _dataRequestHandler;
                _dataTransferManager.TargetApplicationChosen += _targetApplicationChosenHandler;
            }
            catch (Exception)
            {
                Logger.Debug("Exception when registering the current page as a share source");
            }

            // On the phone, we don't have a persistent top app bar.  Still allow that top app bar to be populated, but
            // make it transient.
            {
                // Create and or grab any app bar we want;
                var commandBar = this.BottomAppBar as CommandBar;
                // This reapplies the page's closed display mode to whatever bottom bar exists,
                // including one declared in markup or created above.
                if (commandBar != null)
                {
                    commandBar.ClosedDisplayMode = this.BasePageAppBarClosedDisplayMode;
                }
            }
        }

        protected virtual void OnTargetApplicationChosen(DataTransferManager sender, TargetApplicationChosenEventArgs e)
        {
        }

        private void BasePage_Unloaded(object sender, RoutedEventArgs e)
        {
            // Clean up our sharing targeting app
            if (_dataRequestHandler != null)
            {
                _dataTransferManager.DataRequested -= _dataRequestHandler;
            }
            if (_targetApplicationChosenHandler != null)
            {
                _dataTransferManager.TargetApplicationChosen -= _targetApplicationChosenHandler;
            }
        }

        protected virtual ObservableCollection<ICommandBarElement> GenerateDetailPageAppBarButtons()
        {
            return new ObservableCollection<ICommandBarElement>();
        }

        protected virtual ObservableCollection<ICommandBarElement> GenerateDetailPageAppBarMenuItems()
        {
            var items = new ObservableCollection<ICommandBarElement>();

            if (BasePageAppBarIncludeDarkMode)
            {
                items.Add(GenerateDarkModeButton());
            }

            return items;
        }

        private AppBarButton GenerateReportBugButton()
        {
            var appBarButton = new AppBarButton
            {
                Name = kReportBugSecondaryItemName,
                Label = ClientStrings.Instance.Get("report_issue").ToLower()
            };

            appBarButton.Click += ReportBug_Click;

            return appBarButton;
        }

        private AppBarButton GenerateDarkModeButton()
        {
            // The label is chosen from the stored setting: when dark mode is on it shows the day
            // mode text, otherwise the night mode text.
            bool darkModeEnabled = LocalSettings.Instance.GetBool(LocalSettingsKey.EnableDarkMode);
            var appBarButton = new AppBarButton
            {
                Name = kDarkModeSecondaryItemName,
                Label = darkModeEnabled ? "日间模式" : "夜间模式"
                
            };

            appBarButton.Click += DarkMode_Click;

            return appBarButton;
        }


        /// <summary>
        /// This inverts the stored setting, persists it, and applies it to the root frame
        /// immediately. The sender must be an AppBarButton because its label is rewritten to match
        /// the new state.
        /// </summary>
        protected virtual void DarkMode_Click(object sender, RoutedEventArgs e)
        {
            //Let User choose
            bool darkModeEnabled = !LocalSettings.Instance.GetBool(LocalSettingsKey.EnableDarkMode);
            var button = sender as AppBarButton;
            button.Label = darkModeEnabled ? "日间模式" : "夜间模式";

            LocalSettings.Instance.SetBool(LocalSettingsKey.EnableDarkMode, darkModeEnabled);
            Frame RootFrame = Window.Current.Content as Frame;
            RootFrame.RequestedTheme = darkModeEnabled ? ElementTheme.Dark : ElementTheme.Light; 
            // The frame background tracks the theme: an opaque dark gray for Dark and an opaque
            // near-white for Light.
            if (RootFrame.RequestedTheme==ElementTheme.Dark)
                RootFrame.Background = new SolidColorBrush(Color.FromArgb(255, 59, 59, 59));
            else
                RootFrame.Background = new SolidColorBrush(Color.FromArgb(255, 247, 247, 247));
        }

        /// <summary>
        /// Capture a screenshot of the current page.
        /// </summary>
        /// <returns>A random access stream that contains the screenshot.</returns>
        public virtual async Task<InMemoryRandomAccessStream> CaptureScreenshot()
        {
            // Run 1 more render pass - this forces async images to load on the detail screen
            await Task.Yield();
            return null;
        }

        /// <summary>
        /// Fire the report bug action after rendering one more details page.  This lets in flight images
        /// finish before capturing the screenshot.
        /// </summary>
        private async void ReportBug_Click(object sender, RoutedEventArgs e)
        {
            await App.CaptureScreenshotAndReportBug(true);
        }

        public void UpdatePageKey()
        {
            this.NavigationHelper.UpdatePageKey();
        }

        public virtual bool IsLoading()
        {
            return false;
        }

        /// <summary>
        /// Base our enabled/disabled state on the request state
        /// </summary>
        /// <param name="isInProgress">Is there a request in progress?</param>
        protected virtual void SetRequestState(bool isInProgress, bool isDeleting = false)
        {
            // Besides disabling the page and its bottom bar, _requestInProgress blocks both GoBack
            // paths until it is cleared.
            _requestInProgress = isInProgress;
            // Disable the control when working
            this.IsEnabled = !isInProgress;
            if (this.BottomAppBar != null)
            {
                this.BottomAppBar.IsEnabled = !isInProgress;
            }
        }

        /// <summary>
        /// Re-connect any event handlers for OnNavigatedTo.
        /// </summary>
        public void RestoreAsActive()
        {
            // This passes a null NavigationEventArgs through NavigationHelper and both
            // OnNavigatedToInternal hooks, so overrides must accept a null e. Nothing happens
            // unless OnNavigatedFrom has cleared _active first.
            this.OnNavigatedTo(null);
        }

        /// <summary>
        /// The _active flag makes setup run once per activation. It is set before the await, so a
        /// second call that arrives while OnNavigatedToInternalAsync is still pending does not
        /// repeat the setup. Page tracking, by contrast, starts on every call.
        /// </summary>
        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            if (!_active)
            {
                _active = true;
                this.NavigationHelper.OnNavigatedTo(e);
                OnNavigatedToInternal(e);
                await this.OnNavigatedToInternalAsync(e);
            }

            Umeng.TrackPageStart(this.GetType().ToString());
        }

        /// <summary>
        /// Invoked when this page is about to be displayed in a Frame.
        /// </summary>
        /// <param name="e">Event data that describes how this page was reached.  The Parameter
        /// property is typically used to configure the page.</param>
        protected virtual void OnNavigatedToInternal(NavigationEventArgs e)
        {
        }

        /// <summary>
        /// Async version of OnNavigatedToInternal meant to be overridden in derived classes. 
        /// Invoked when this page is about to be displayed in a Frame.
        /// </summary>
        /// <param name="e">Event data that describes how this page was reached.  The Parameter
        /// property is typically used to configure the page.</param>
        protected virtual async Task OnNavigatedToInternalAsync(NavigationEventArgs e)
        {
            // Run 1 more render pass - this forces async images to load on the detail page
            await Task.Yield();
        }

        /// <summary>
        /// This mirrors OnNavigatedTo. Teardown runs only while active, so a repeated call does not
        /// unhook twice. Page tracking still ends on every call.
        /// </summary>
        protected override async void OnNavigatedFrom(NavigationEventArgs e)
        {
            if(_active)
            {
                _active = false;
                this.NavigationHelper.OnNavigatedFrom(e);
                this.OnNavigatedFromInternal(e);
                await this.OnNavigatedFromInternalAsync(e);
            }

            Umeng.TrackPageEnd(this.GetType().ToString());
        }

        /// <summary>
        /// Invoked when this page is about to exit a Frame.
        /// </summary>
        /// <param name="e">Event data that describes how this page was reached.  The Parameter
        /// property is typically used to configure the page.</param>
        protected virtual void OnNavigatedFromInternal(NavigationEventArgs e)
        {
        }

        /// <summary>
        /// Async version of OnNavigatedFrom meant to be overridden in derived classes. 
        /// Invoked when this page is about to exit a Frame.
        /// </summary>
        /// <param name="e">Event data that describes how this page was reached.  The Parameter
        /// property is typically used to configure the page.</param>
        protected virtual async Task OnNavigatedFromInternalAsync(NavigationEventArgs e)
        {
            // Run 1 more render pass - this forces async images to load on the detail page
            await Task.Yield();
        }

        /// <summary>
        /// The deferral keeps the share request open across the await. It is completed in finally,
        /// so a throwing or false-returning GetShareContentAsync still releases the request.
        /// </summary>
        private async void OnDataRequested(DataTransferManager sender, DataRequestedEventArgs e)
        {
            var deferral = e.Request.GetDeferral();

            try
            {
                if (!await GetShareContentAsync(e.Request))
                {
                    // A failed share shows an error dialog only on phone devices. Elsewhere it
                    // fails silently.
                    if (DeviceInfo.IsPhone)
                    {
                        var dialog = new MessageDialog(ClientStrings.Instance.Get("share_error_generic"), ClientStrings.Instance.Get("share_error_title"));
                        dialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("ok_button")));
                        DialogManager.Show(dialog, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Debug("Exception getting share content from active page: {0}", ex);
            }
            finally
            {
                deferral.Complete();
            }

            // Exceptions are caught above, so this runs after the deferral is completed whether or
            // not content was produced.
            DialogManager.NotifyOfDialogClosure();
        }

        protected virtual bool GetShareContent(DataRequest request)
        {
            return false;
        }

        /// <summary>
        /// For pages that gather their share content asynchronously (e.g. from a web app); by default GetShareContent.
        /// </summary>
        protected virtual Task<bool> GetShareContentAsync(DataRequest request)
        {
            // By default the synchronous GetShareContent result is wrapped, so a page overrides
            // one or the other. The base GetShareContent returns false, which takes the
            // share-error path.
            return Task.FromResult(GetShareContent(request));
        }

        #region NavigationHelper registration

        protected virtual bool CanGoBack()
        {
            return this.NavigationHelper.CanGoBack();
        }
        /// <summary>
        /// Default GoBack action
        /// </summary>
        /// <remarks>
        /// To prevent navigation when the page is busy, override this method and call your own version in conjunction to this.
        /// </remarks>
        protected virtual void GoBack()
        {
            // While a request is in progress, the back command is silently ignored.
            if (!_requestInProgress)
            {
                this.NavigationHelper.GoBack();
            }
        }

        /// <summary>
        /// Invoked as an event handler to navigate backward in the page's Frame; true if it navigated.
        /// </summary>
        public virtual Task<bool> GoBack(object sender, RoutedEventArgs e)
        {
            // This returns false without navigating when a request is running or there is no back
            // history. Otherwise it navigates and returns true.
            if (_requestInProgress || !this.NavigationHelper.CanGoBack())
            {
                return Task.FromResult(false);
            }
            this.NavigationHelper.GoBack();
            return Task.FromResult(true);
        }

        /// <summary>
        /// Invoked as an event handler to navigate backward in the page's Frame until it reaches the top of the navigation stack.
        /// </summary>
        public virtual void GoHome(object sender, RoutedEventArgs e)
        {
            if (this.Frame != null)
            {
                // Frames are popped one at a time until the back stack is empty. A null Frame does
                // nothing.
                while (this.Frame.CanGoBack)
                {
                    this.Frame.GoBack();
                }
            }
        }

        /// <summary>
        /// Invoked as an event handler to navigate forward in the page's Frame.
        /// </summary>
        public virtual void GoForward(object sender, RoutedEventArgs e)
        {
            // Forward navigation happens only when the frame exists and has forward history.
            // Otherwise it does nothing.
            if (this.Frame != null && this.Frame.CanGoForward)
            {
                this.Frame.GoForward();
            }
        }



        #endregion
    }
}
