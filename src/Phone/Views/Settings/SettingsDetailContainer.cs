/*
 * Wraps a ScrollViewer template part, starts in the Closed state and ignores visual state changes.
 * ScrollContent jumps straight to the top or the bottom of the content.
 */
using Windows.Foundation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Fenvodex.Controls;

namespace Fenvodex.Views.Settings
{
    public class SettingsDetailContainer : PanelContainer
    {
        private ScrollViewer _containerScrollViewer;

        public SettingsPaneFlyoutPage ContentFlyout { get; set; }

        public SettingsDetailContainer()
        {
            this.DefaultStyleKey = typeof(SettingsDetailContainer);
            VisualStateManager.GoToState(this, "Closed", false);
        }

        #region State

        /// <summary>
        /// Intentionally empty override, so this container runs no state logic of its own.
        /// </summary>
        protected override void VisualStateChanged(bool allowAnimation)
        {
        }

        #endregion

        #region State

        protected override void OnApplyTemplate()
        {
          
            // Direct cast: a part of another type throws, while a missing part leaves the field
            // null.
            _containerScrollViewer = (ScrollViewer) GetTemplateChild("ContainerScrollViewer");
          

            base.OnApplyTemplate();
        }

        #endregion

        #region Methods

        /// <summary>
        /// true scrolls to the top (offset 0) and false to ScrollableHeight, the bottom. The
        /// template must already be applied, because the field is read without a check.
        /// </summary>
        public void ScrollContent(bool direction)
        {
            _containerScrollViewer.ScrollToVerticalOffset( direction ?  0: _containerScrollViewer.ScrollableHeight);
        }
        #endregion


    }
}
