using Windows.UI.Xaml.Controls;

namespace Fenvodex.Views
{
    /// <summary>
    /// Base of the templated containers that hold a panel (e.g. SettingsDetailContainer). Once its template
    /// is applied, the container is told to bring its visual state up to date, without animation.
    /// </summary>
    public class PanelContainer : Control
    {
        public PanelContainer()
        {
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            this.VisualStateChanged(false);
        }

        /// <summary>
        /// Called when the container's visual state is to be shown; subclasses apply their states here.
        /// </summary>
        protected virtual void VisualStateChanged(bool allowAnimation)
        {
        }
    }
}
