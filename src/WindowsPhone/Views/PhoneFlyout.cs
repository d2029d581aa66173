using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI;
using Windows.UI.ViewManagement;

using Windows.Foundation;
using Windows.UI.Popups;
using Fenvodex.Extensions;
using Fenvodex.Views;
using Windows.Storage.Pickers;

namespace Fenvodex.Views {
	/// <summary>
	/// Specifies the edge at which a PhoneFlyout will expand.
	/// </summary>
	public enum PhoneFlyoutEdge {
		/// <summary>The Left edge of the parent panel.</summary>
		Left,
		/// <summary>The Top edge of the parent panel.</summary>
		Top,
		/// <summary>The Right edge of the parent panel.</summary>
		Right,
		/// <summary>The Bottom edge of the parent panel.</summary>
		Bottom,
	}

	/// <summary>
	/// Base class for expandable, dismissble content on Windows Phone.
	/// This type is intended for embedding into application UI, including
	/// setting up bindings, resources, and sizing your content onto the phone.
	/// </summary>
	public abstract class PhoneFlyout : UserControl {
		const double kBackdropOpacity = 0.5;

		private Grid backdrop;
		private Panel parent;

		/// <summary>
		/// Occurs after this PhoneFlyout has loaded.
		/// </summary>
		protected event EventHandler<RoutedEventArgs> AfterLoaded;

		/// <summary>
		/// Occurs when the Collapsed animation has started playing.
		/// </summary>
		protected event EventHandler<EventArgs> Collapsing;

		/// <summary>
		/// Occurs after the Collapsed animation has finished playing.
		/// </summary>
		protected event EventHandler<EventArgs> Collapsed;

		/// <summary>
		/// Occurs when the Expanding animation has started playing.
		/// </summary>
		/// <remarks>
		/// This event is fired BEFORE you should set the state of your UI -- e.g., load your photos/news/whatever.
		/// </remarks>
		protected event EventHandler<EventArgs> Expanding;

		/// <summary>
		/// Occurs after the Expanded animation has finished playing.
		/// </summary>
		protected event EventHandler<EventArgs> Expanded;

		/// <summary>
		/// Returns true if this PhoneFlyout is expanded.
		/// </summary>
		public bool IsExpanded { get; private set; }
		
		/// <summary>
		/// Returns true if this PhoneFlyout is fully loaded and can be expanded (and is in the visual tree).
		/// </summary>
		/// <remarks>
		/// If the PhoneFlyout has not yet loaded when a consumer requests expansion, the expand operation will
		/// be pended until this control has loaded.
		/// </remarks>
		public bool IsLoaded { get; private set; }

		/// <summary>
		/// Gets or sets the edge at which this PhoneFlyout will expand.
		/// </summary>
		/// <remarks>
		/// Note that animations are unlikely to look very compelling when setting Edge at run-time.
		/// It is recommended to define the edge in markup.
		/// </remarks>
		public PhoneFlyoutEdge Edge { get; set; }

		/// <summary>
		/// Gets or sets the distance that should remain uncovered when the dialog is fully expanded.
		/// </summary>
		public double ExpandedPeekDistance { get; set; }
		
		/// <summary>
		/// Gets or sets the opacity of the dark background behind the dialog when it is fully expanded.
		/// </summary>
		public double ExpandedBackgroundOpacity { get; set; }

		/// <summary>
		/// Gets or sets the distance that should remain visible when the dialog is fully collapsed.
		/// </summary>
		public double CollapsedPeekDistance { get; set; }

		/// <summary>
		/// Gets or sets the opacity of the dark background behind the PhoneFlyout when it is fully collapsed.
		/// </summary>
		public double CollapsedBackgroundOpacity { get; set; }

		/// <summary>
		/// Gets or sets if this PhoneFlyout will obey the Window's VisibleBounds instead of the Window.Bounds.
		/// </summary>
		public bool RespectVisibleBounds { get; set; }

		/// <summary>
		/// Returns the root element of this PhoneFlyout, i.e., its first child element.
		/// </summary>
		public Panel RootElement {
			get {
				return Content as Panel;
			}
		}

		/// <summary>
		/// Returns whether the AppBar was visible when this flyout expanded.
		/// Expanding the flyout will prevent the AppBar from ever being visible.
		/// </summary>
		public bool AppBarWasVisible { get; set; }

		protected PhoneFlyout() {
			this.Loaded += this.PhoneFlyout_Loaded;
			this.Unloaded += this.PhoneFlyout_Unloaded;
		}

		private double AvailableHeight {
			get {
				if(this.RespectVisibleBounds) {
					// A Canvas parent gives the layout size. Otherwise the window's visible bounds
					// are used, which exclude system chrome.
					var parentCanvas = this.Parent as Canvas;
					if(parentCanvas == null) {
						return ApplicationView.GetForCurrentView().VisibleBounds.Height;
					}
					else {
						return parentCanvas.ActualHeight;
					}
				}
				else {
					return Window.Current.Bounds.Height;
				}
			}
		}
		private double AvailableWidth {
			get {
				if(this.RespectVisibleBounds) {
					var parentCanvas = this.Parent as Canvas;
					if(parentCanvas == null) {
						return ApplicationView.GetForCurrentView().VisibleBounds.Width;
					}
					else {
						return parentCanvas.ActualWidth;
					}
				}
				else {
					return Window.Current.Bounds.Width;
				}
			}
		}

		private void PhoneFlyout_Unloaded(object sender, RoutedEventArgs e) {
			this.IsLoaded = false;
		}

		/// <summary>
		/// Only the first Loaded after an Unloaded does any work, so re-entering the tree resets
		/// the position once and replays a pending expand.
		/// </summary>
		private void PhoneFlyout_Loaded(object sender, RoutedEventArgs e) {
			if(!this.IsLoaded) {
				this.IsLoaded = true;
				this.UpdateBounds();

				// Captured before CollapseInternal, which always clears IsExpanded. An Expand
				// requested before load only set the flag, and this replays it.
				bool expandAfterLoad = this.IsExpanded;
				// Zero duration with no notification snaps the flyout to its collapsed position
				// off-screen without firing Collapsing or Collapsed.
				this.CollapseInternal(0, false);
				if(expandAfterLoad) {
					if(this._lastExpandDuration.HasValue) {
						this.Expand(this._lastExpandDuration.Value);
					}
					else {
						this.Expand();
					}
				}

				if(this.AfterLoaded != null) {
					this.AfterLoaded(sender, e);
				}
			}
		}

		/// <summary>
		/// Moves this PhoneFlyout to a new parent.
		/// </summary>
		/// <remarks>
		/// The method is exposed to allow consumers to reset their flyout before expanding.
		/// </remarks>
		/// <param name="newParent"></param>
		public void AttachToParent(Panel newParent) {
			// Reattaching to the same panel moves the flyout to the last child so it draws above
			// siblings that have the same ZIndex. If it is not in Children, nothing is moved.
			if(newParent == this.parent) {
				// Checking for index -1 exposes a bug where the flyout changes from not showing up and being in the tree at all.
				// Simply ignore this for right now.
				int flyoutIndex = this.parent.Children.IndexOf(this);
				if(flyoutIndex != -1) {
					this.parent.Children.Move((uint)flyoutIndex, (uint)(this.parent.Children.Count - 1));
				}
				return;
			}
			// Remove from old parent
			if(this.parent != null) {
				this.parent.Children.Remove(this);
				if(this.backdrop != null) {
					this.parent.Children.Remove(this.backdrop);
				}
			}
			// Add to new parent
			newParent.Children.Add(this);
			// The backdrop follows the flyout, so it stays in the same panel.
			if(this.backdrop != null) {
				newParent.Children.Add(this.backdrop);
			}
			this.parent = newParent;
		}

		/// <summary>
		/// Attached this PhoneFlyout to a new parent and expands it.
		/// </summary>
		/// <param name="newParent"></param>
		/// <param name="duration"></param>
		public void ExpandOnParent(Panel newParent, double? duration = null) {
			this.AttachToParent(newParent);
			this.Visibility = Visibility.Visible;
			if(duration.HasValue) {
				this.Expand(duration.Value);
			}
			else {
				this.Expand();
			}
		}

		/// <summary>
		/// Returns true if this PhoneFlyout is an ancestor of the given FrameworkElement and is expanded.
		/// Use to check that a control should receive input.
		/// </summary>
		/// <remarks>
		/// This method is intended to reduce boilerplate in an app's root frame when forwarding events from the core window.
		/// </remarks>
		/// <param name="ancestor"></param>
		/// <returns></returns>
		public bool IsExpandedOnAncestor(FrameworkElement ancestor) {
			if(!this.IsExpanded) {
				return false;
			}
			// The walk starts at the panel the flyout was attached to, so that panel counts as an
			// ancestor.
			for(FrameworkElement parent = this.parent; parent != null; parent = parent.Parent as FrameworkElement) {
				if(parent == ancestor) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Removes this PhoneFlyout from its parent panel's children. This removal is animation-free.
		/// </summary>
		/// <param name="oldParent">If non-null, the parent will only be removed if it is the PhoneFlyout's current parent.</param>
		public void RemoveFromParent(Panel oldParent = null) {
			if(oldParent == null) {
				oldParent = this.parent;
			}
			if(oldParent == this.parent && this.parent != null) {
				this.parent.Children.Remove(this);
				// The backdrop reference is dropped here, so the next expand builds a new one in
				// whichever panel the flyout is on.
				if(this.backdrop != null && this.parent.Children.Contains(this.backdrop)) {
					this.parent.Children.Remove(this.backdrop);
					this.backdrop = null;
				}
				this.parent = null;
			}
		}

		private void UpdateBounds() {
			if(this.RootElement != null) {
				// Always update a PhoneFlyout's bounds based on the window.
				switch(this.Edge) {
				case PhoneFlyoutEdge.Left:
				case PhoneFlyoutEdge.Right:
					// The peek distance is taken only from the axis the flyout slides along, so
					// the expanded flyout leaves that strip uncovered.
					this.RootElement.Width = this.AvailableWidth - this.ExpandedPeekDistance;
					this.RootElement.Height = this.AvailableHeight;
					break;
				default:
					this.RootElement.Width = this.AvailableWidth;
					this.RootElement.Height = this.AvailableHeight - this.ExpandedPeekDistance;
					break;
				}
			}
		}

		private double? _lastExpandDuration;
		/// <summary>
		/// Expands this PhoneFlyout from its expanded peek distance to its edge at the given edge.
		/// </summary>
		/// <param name="duration">Duration in milliseconds for the animation.</param>
		public virtual void Expand(double duration = 700) {
			if(!this.IsExpanded) {
				this.ExpandInternal(duration, true);
			}
			// Recorded even when already expanded, so a replay after reloading uses the most
			// recently requested duration.
			this._lastExpandDuration = duration;
		}

		private void ExpandInternal(double duration, bool notifyEventHandler) {
			// Set even when not loaded, so PhoneFlyout_Loaded can see the request and expand once
			// the control is in the tree.
			this.IsExpanded = true;
			// Didn't load yet, hold off on expanding
			if(!this.IsLoaded) {
				return;
			}
			this.BlockAppBar();
			this.Visibility = Visibility.Visible;
			this.UpdateBounds();
			// Right and Bottom flyouts stop ExpandedPeekDistance in from their leading edge. Left
			// and Top stop at 0 and leave the uncovered gap at the far side.
			double position = this.Edge == PhoneFlyoutEdge.Right || this.Edge == PhoneFlyoutEdge.Bottom ? this.ExpandedPeekDistance : 0;
			this.AnimateToPosition(position, this.ExpandedBackgroundOpacity, duration, notifyEventHandler ? this.Expanding : null, notifyEventHandler ? this.Expanded : null);
			this.SetBackdropVisibility(true, duration);
		}
		/// <summary>
		/// Collapses this PhoneFlyout so that only some of it is shown on the given edge side.
		/// </summary>
		/// <param name="duration">Duration in milliseconds for the animation.</param>
		public virtual void Collapse(double duration = 450) {
			if(this.IsExpanded) {
				this.CollapseInternal(duration, true);
			}
		}

		private void CollapseInternal(double duration, bool notifyEventHandler) {
			this.IsExpanded = false;
			// Didn't load yet, holding off on collapsing
			if(!this.IsLoaded) {
				return;
			}
			this.UnblockAppBar();

			double toPosition;
			switch(this.Edge) {
			case PhoneFlyoutEdge.Bottom:
				// With height 800 and collapsed peek 50, Top is 750, leaving the top 50 units on
				// screen.
				toPosition = this.AvailableHeight - this.CollapsedPeekDistance;
				break;
			case PhoneFlyoutEdge.Right:
				toPosition = this.AvailableWidth - this.CollapsedPeekDistance;
				break;
			case PhoneFlyoutEdge.Top:
				// The root is AvailableHeight - ExpandedPeekDistance tall, so shifting it up by
				// that much leaves CollapsedPeekDistance showing. With height 800, expanded peek
				// 100 and collapsed peek 50, the root is 700 tall and Top is 50 - 700 = -650.
				toPosition = this.CollapsedPeekDistance - (this.AvailableHeight - this.ExpandedPeekDistance);
				break;
			case PhoneFlyoutEdge.Left:
			default:
				toPosition = this.CollapsedPeekDistance - (this.AvailableWidth - this.ExpandedPeekDistance);
				break;
			}

			this.AnimateToPosition(toPosition, this.CollapsedBackgroundOpacity, duration, notifyEventHandler ? this.Collapsing : null,
				(sender, e) => {
					// Runs even when notifications are off, so a collapsed flyout is always hidden
					// once its animation ends.
					this.Visibility = Visibility.Collapsed;
					// Notify collapse callback
					if(notifyEventHandler && this.Collapsed != null) {
						this.Collapsed(sender, e);
					}
				});
			this.SetBackdropVisibility(false, duration);
		}

		/// <summary>
		/// Collapses this PhoneFlyout and then navigates to a web app route.
		/// </summary>
		/// <param name="navigateRoute"></param>
		/// <param name="appPageNavigateBackTo"></param>
		public void CollapseAndNavigateWebApp(string navigateRoute, string appPageNavigateBackTo = null) {
			// Navigation starts immediately without waiting for the collapse animation to finish.
			this.Collapse();
			var isNativeMode = Strings.LocalSettings.Instance.GetBool(Strings.LocalSettingsKey.EnableNativeSectionPage);
			App.NavigateToWebAppRoute(navigateRoute, false, isNativeMode, 1, appPageNavigateBackTo);
		}

		/// <summary>
		/// Animates this control to a new position with the given background opacity.
		/// </summary>
		/// <param name="position"></param>
		/// <param name="backgroundOpacity"></param>
		/// <param name="duration"></param>
		/// <param name="beginEventHandler"></param>
		/// <param name="endEventHandler"></param>
		private void AnimateToPosition(double position, double backgroundOpacity, double duration, EventHandler<EventArgs> beginEventHandler, EventHandler<EventArgs> endEventHandler) {
			// Fire begin before we animate, to manually set up the control if we need to.
			if(beginEventHandler != null) {
				// Raised before any position change so subscribers can set up content that is
				// visible during the animation.
				beginEventHandler(this, new EventArgs());
			}
			// A duration of zero or less snaps into place and calls the end handler synchronously,
			// before this method returns.
			if(duration > 0) {
				double fromPosition;
				string animationName;
				if(this.Edge == PhoneFlyoutEdge.Top || this.Edge == PhoneFlyoutEdge.Bottom) {
					fromPosition = Canvas.GetTop(this);
					animationName = "(Canvas.Top)";
				}
				else {
					fromPosition = Canvas.GetLeft(this);
					animationName = "(Canvas.Left)";
				}

				this.Animate(animationName, fromPosition, position, duration, null, endEventHandler);
				// The background fade is skipped when the brush already has the target opacity.
				if(this.RootElement != null && this.RootElement.Background != null && backgroundOpacity != this.RootElement.Background.Opacity) {
					this.RootElement.Background.Animate("(Brush.Opacity)", this.RootElement.Background.Opacity, backgroundOpacity, duration, null, null);
				}
			}
			else {
				if(this.Edge == PhoneFlyoutEdge.Top || this.Edge == PhoneFlyoutEdge.Bottom) {
					Canvas.SetTop(this, position);
				}
				else {
					Canvas.SetLeft(this, position);
				}
				if(this.RootElement != null && this.RootElement.Background != null) {
					this.RootElement.Background.Opacity = backgroundOpacity;
				}
				if(endEventHandler != null) {
					endEventHandler(this, new EventArgs());
				}
			}
		}

		private void BlockAppBar() {
			// Reset first so UnblockAppBar restores the bar only if this expand actually hid it.
			AppBarWasVisible = false;
			if(App.ActivePage != null && App.ActivePage.BottomAppBar != null) {
				CommandBar appbar = App.ActivePage.BottomAppBar as CommandBar;
				if(appbar != null) {
					AppBarWasVisible = appbar.Visibility == Visibility.Visible;
					appbar.Visibility = Visibility.Collapsed;
				}
			}
		}

		private void UnblockAppBar() {
			if(App.ActivePage != null && App.ActivePage.BottomAppBar != null) {
				CommandBar appbar = App.ActivePage.BottomAppBar as CommandBar;
				// A bar that was already hidden before expanding stays hidden.
				if(appbar != null && AppBarWasVisible) {
					appbar.Visibility = Visibility.Visible;
				}
			}
			AppBarWasVisible = false;
		}

		private void SetBackdropVisibility(bool visible, double duration) {
			// No parent, can't add a backdrop to a non-existent parent.
			if(this.parent == null) {
				return;
			}

			if(visible) {
				if(this.backdrop == null) {
					this.backdrop = new Grid();
					this.backdrop.PointerReleased += this.Backdrop_PointerReleased;
					this.backdrop.Background = new SolidColorBrush(Colors.Black);
					this.backdrop.Width = 1000;
					this.backdrop.Height = 1000;
					// One below the flyout, so the backdrop covers lower content but not the
					// flyout.
					Canvas.SetZIndex(this.backdrop, Canvas.GetZIndex(this) - 1);
					this.parent.Children.Add(this.backdrop);
				}
				// Each expand fades in from fully transparent, whatever opacity a previous
				// collapse left behind.
				this.backdrop.Opacity = 0;
				this.backdrop.Visibility = Visibility.Visible;
				if(duration > 0) {
					// The backdrop always fades to kBackdropOpacity. ExpandedBackgroundOpacity
					// applies only to the root element's background brush.
					this.backdrop.Animate("Opacity", this.backdrop.Opacity, kBackdropOpacity, duration, null, null);
				}
				else {
					this.backdrop.Opacity = kBackdropOpacity;
				}
			}
			else {
				if(this.backdrop != null) {
					if(duration > 0) {
						this.backdrop.Animate("Opacity", this.backdrop.Opacity, 0, duration, null, delegate(object sender, EventArgs e) {
							// Skipped if the flyout expanded again while fading out, so a
							// re-expand is not hidden by a stale callback.
							if(!this.IsExpanded && this.backdrop != null) {
								this.backdrop.Visibility = Visibility.Collapsed;
							}
						});
					}
					else {
						this.backdrop.Opacity = 0;
						this.backdrop.Visibility = Visibility.Collapsed;
					}
				}
			}
		}

		void Backdrop_PointerReleased(object sender, Windows.UI.Xaml.Input.PointerRoutedEventArgs e) {
			this.Collapse();
		}

		/// <summary>
		/// Enables or disables the transparent backdrop from being clickable.
		/// </summary>
		/// <param name="clickable">True to enable the transparent backdrop, false to disable it.</param>
		protected void SetBackdropClickable(bool clickable) {
			// The backdrop exists only after the first expand with a parent, so calls before then
			// have no effect.
			if(this.backdrop != null) {
				if(clickable) {
					this.backdrop.PointerReleased += this.Backdrop_PointerReleased;
				}
				else {
					this.backdrop.PointerReleased -= Backdrop_PointerReleased;
				}
			}
		}
	}
}
