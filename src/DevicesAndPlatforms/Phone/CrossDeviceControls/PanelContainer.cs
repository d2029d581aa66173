using Windows.UI.Xaml.Controls;

namespace Fenvodex.Views
{
    /// <summary>
    /// Base of the templated containers that hold a panel (e.g. SettingsDetailContainer).
    /// </summary>
    public class PanelContainer : Control
    {
        public PanelContainer()
        {
        }

        /// <summary>
        /// Called when the container's visual state is to be shown; subclasses apply their states here.
        /// </summary>
        protected virtual void VisualStateChanged(bool allowAnimation)
        {
        }
    }
}
