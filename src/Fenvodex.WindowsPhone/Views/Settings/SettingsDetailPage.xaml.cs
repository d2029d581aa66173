namespace Fenvodex.Views.Settings
{
    using Fenvodex.Common;
    using Fenvodex.Utils;
    using System;
    using System.Linq;
    using Windows.Foundation;
    using Windows.Foundation.Collections;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Data;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Navigation;

    public sealed partial class SettingsDetailPage : Page
    {
        private NavigationHelper navigationHelper;

        public SettingsDetailControl DetailControl { get; private set; }

        public SettingsDetailPage()
        {
            this.InitializeComponent();

            this.navigationHelper = new NavigationHelper(this);
            this.navigationHelper.LoadState += this.NavigationHelper_LoadState;
            this.navigationHelper.SaveState += this.NavigationHelper_SaveState;
        }

        ///// <summary>
        ///// Gets the <see cref="NavigationHelper"/> associated with this <see cref="Page"/>.
        ///// </summary>
        public NavigationHelper NavigationHelper
        {
            get { return this.navigationHelper; }
        }

        /// <summary>
        /// Populates the page with content passed during navigation.  Any saved state is also
        /// provided when recreating a page from a prior session.
        /// </summary>
        /// <param name="sender">
        /// The source of the event; typically <see cref="NavigationHelper"/>
        /// </param>
        /// <param name="e">Event data that provides both the navigation parameter passed to
        /// <see cref="Frame.Navigate(Type, Object)"/> when this page was initially requested and
        /// a dictionary of state preserved by this page during an earlier
        /// session.  The state will be null the first time a page is visited.</param>
        private void NavigationHelper_LoadState(object sender, LoadStateEventArgs e)
        {
            // The parameter is the type name string from SettingsListPage.ShowSettingDetail.
            // Type.GetType without an assembly-qualified name resolves only types in the calling
            // assembly or the core library, so detail controls must live in this assembly.
            if (e.NavigationParameter != null)
            {
                // Any failure is caught and logged, and the page stays without a detail control.
                // Failures include an unresolved name, no public parameterless constructor, or a
                // type that is not a SettingsDetailControl, which leaves a null cast and fails on
                // the Title read.
                try
                {
                    string typeString = e.NavigationParameter as string;
                    Type t = Type.GetType(typeString);
                    this.DetailControl = Activator.CreateInstance(t) as SettingsDetailControl;
                    this.detailControlContainer.Content = this.DetailControl;
                    this.titleTextBlock.Text = this.DetailControl.Title;
                    // The handler is attached only after the control is hosted and titled, so
                    // dismissal never fires for a control that failed to load.
                    this.DetailControl.ReadyForDismissal += detailControl_ReadyForDismissal;
                }
                catch (Exception ex)
                {
                    Logger.Debug("SettingsDetailFlyout unable to create dynamic detail control from type: {0}. Exception: {1}", e.NavigationParameter, ex);
                }
            }
        }

        /// <summary>
        /// Closes this page when its hosted detail control signals it is done.
        /// </summary>
        private void detailControl_ReadyForDismissal(object sender, SettingsDetailHideEventArgs e)
        {
            SettingsDetailControl control = sender as SettingsDetailControl;
            if (control != null)
            {
                // Detaching first means a second ReadyForDismissal from the same control cannot
                // navigate back again.
                control.ReadyForDismissal -= detailControl_ReadyForDismissal;
            }

            // Only pops the frame if this page is still on top, so a late signal does not close
            // whatever page replaced it.
            if (App.ActivePage == this)
            {
                Frame rootFrame = Window.Current.Content as Frame;
                // Guards against GoBack throwing when this page is the first entry in the frame.
                if (rootFrame.CanGoBack)
                {
                    rootFrame.GoBack();
                }
            }
        }

        /// <summary>
        /// Preserves state associated with this page in case the application is suspended or the
        /// page is discarded from the navigation cache.  Values must conform to the serialization
        /// requirements of <see cref="SuspensionManager.SessionState"/>.
        /// </summary>
        /// <param name="sender">The source of the event; typically <see cref="NavigationHelper"/></param>
        /// <param name="e">Event data that provides an empty dictionary to be populated with
        /// serializable state.</param>
        private void NavigationHelper_SaveState(object sender, SaveStateEventArgs e)
        {
        }

        #region NavigationHelper registration

        /// The methods provided in this section are simply used to allow
        /// NavigationHelper to respond to the page's navigation methods.
        /// 
        /// Page specific logic should be placed in event handlers for the  
        /// <see cref="NavigationHelper.LoadState"/>
        /// and <see cref="NavigationHelper.SaveState"/>.
        /// The navigation parameter is available in the LoadState method 
        /// in addition to page state preserved during an earlier session.

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            this.navigationHelper.OnNavigatedTo(e);
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            this.navigationHelper.OnNavigatedFrom(e);
        }

        #endregion
    }
}
