/*
 * Event data for a settings detail being hidden, carrying one read-only flag fixed at
 * construction.
 */
namespace Fenvodex.Views.Settings
{
    using System;

    public class SettingsDetailHideEventArgs : EventArgs
    {
        public bool HideBackToWebApp { get; private set; }

        public SettingsDetailHideEventArgs(bool hideBackToWebApp)
        {
            this.HideBackToWebApp = hideBackToWebApp;
        }
    }
}
