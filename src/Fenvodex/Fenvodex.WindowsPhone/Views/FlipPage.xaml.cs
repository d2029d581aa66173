/*
 * Shows an item built from a URL passed in navigation inside a flip flyout, and reshapes back
 * navigation. The page's Loaded event and the navigation state can arrive in either order, so both
 * handlers call TryUpdateFlyout, which acts once both are present. Back first collapses an
 * expanded create flyout and is refused while a share target operation is active.
 */
using Fenvodex.Common;
using Fenvodex.Models;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Core;
using Windows.ApplicationModel.DataTransfer;
using Windows.Devices.Sensors;
using Windows.Devices.Sms;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Graphics.Display;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;

namespace Fenvodex.Views
{
	public sealed partial class FlipPage : BasePage
	{
		bool loaded;
		string sharedUrl;

		public FlipPage()
		{
			this.InitializeComponent();
			this.Loaded += FlipPage_Loaded;
			this.NavigationHelper.LoadState += NavigationHelper_LoadState;
		}

		/// <summary>
		/// Reports true while the create flyout is expanded, so GoBack collapses it instead of
		/// leaving the page.
		/// </summary>
		protected override bool CanGoBack()
		{
			if(PhoneCreateFlyout.Instance.IsExpanded)
				return true;
			if(App.ActiveShareTargetOperation != null)
				return false;
			return base.CanGoBack();
		}
		protected override void GoBack()
		{
			if(PhoneCreateFlyout.Instance.IsExpanded)
				PhoneCreateFlyout.Instance.Collapse(450);
			else if(App.ActiveShareTargetOperation != null)
				return;
			else
				base.GoBack();
		}


		private void FlipPage_Loaded(object sender, RoutedEventArgs e)
		{
			loaded = true;
			// The flyout is attached to rootGrid before it is updated and expanded.
			PhoneFlipFlyout.Instance.AttachToParent(rootGrid);
			PhoneFlipFlyout.Instance.ExpandedPeekDistance = 0;
			TryUpdateFlyout();
			PhoneFlipFlyout.Instance.Expand(700);
		}

		private void NavigationHelper_LoadState(object sender, LoadStateEventArgs e)
		{
			if(e != null && e.NavigationParameter != null)
			{
				// A non-string parameter becomes null here, so the flyout is not updated.
				sharedUrl = e.NavigationParameter as string;
				TryUpdateFlyout();
			}
		}

		private void TryUpdateFlyout()
		{
			if(loaded && sharedUrl != null)
				PhoneFlipFlyout.Instance.Update(new Item()
				{
					sourceURL = sharedUrl
				});
		}
	}
}
