/*
 * Builds a settings flyout around a detail control created at run time from a type. It reports its
 * loading and unloading to DialogManager. It hides itself when the control raises
 * ReadyForDismissal, then reopens the settings pane unless HideBackToWebApp is set.
 */
namespace Fenvodex.Views.Settings
{
    using Fenvodex.Device;
    using Fenvodex.Utils;
    using System;
    using Windows.UI.ApplicationSettings;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;

    /// <summary>
    /// Shows a settings detail control in the settings pane; the form SettingsListPage.ShowSettingDetail
    /// uses where SettingsDetailPage (the phone form) is not used.
    /// </summary>
    public sealed class SettingsDetailFlyout : SettingsFlyout
    {
        private SettingsDetailControl detailControl;

        public SettingsDetailFlyout(Type detailControlType)
        {
            // If the type cannot be created, or is not a SettingsDetailControl (the as cast then
            // gives null and the Title line throws), the error is only logged and the flyout keeps
            // no content.
            try
            {
                this.detailControl = Activator.CreateInstance(detailControlType) as SettingsDetailControl;
                this.Content = this.detailControl;
                this.Title = this.detailControl.Title;
                this.detailControl.ReadyForDismissal += detailControl_ReadyForDismissal;
            }
            catch (Exception ex)
            {
                Logger.Debug("SettingsDetailFlyout unable to create dynamic detail control from type: {0}. Exception: {1}", detailControlType, ex);
            }

            // These handlers are added outside the try, so DialogManager hears of the flyout even
            // when its control could not be made.
            this.Loaded += SettingsDetailFlyout_Loaded;
            this.Unloaded += SettingsDetailFlyout_Unloaded;
        }

        private void SettingsDetailFlyout_Loaded(object sender, RoutedEventArgs e)
        {
            DialogManager.SettingsFlyoutLoaded(this);
        }

        private void SettingsDetailFlyout_Unloaded(object sender, RoutedEventArgs e)
        {
            DialogManager.SettingsFlyoutUnloaded(this);
        }

        private void detailControl_ReadyForDismissal(object sender, SettingsDetailHideEventArgs e)
        {
            // Unsubscribing first means a second ReadyForDismissal from the same control does
            // nothing.
            this.detailControl.ReadyForDismissal -= detailControl_ReadyForDismissal;
            this.Hide();

            if (!e.HideBackToWebApp)
            {
                SettingsPane.Show();
            }
        }
    }
}
