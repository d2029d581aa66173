/*
 * Base class for settings detail panels. A subclass asks the settings list to open it with Show,
 * and asks any ReadyForDismissal listener to close it with Hide.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using System;

namespace Fenvodex.Views.Settings
{
    public abstract class SettingsDetailControl : UserControl
    {
        /// <summary>
        /// Raised only by Hide. When there is no subscriber, Hide does nothing.
        /// </summary>
        public event EventHandler<SettingsDetailHideEventArgs> ReadyForDismissal;

        protected void Hide(bool hideBackToWebApp = false)
        {
            if (ReadyForDismissal != null)
            {
                ReadyForDismissal(this, new SettingsDetailHideEventArgs(hideBackToWebApp));
            }
        }

        protected void Show()
        {
            SettingsListPage.ShowSettingDetail(GetType());
        }

        public abstract String Title { get; }
    }
}
