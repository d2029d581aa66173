/*
 * Shows the signed-in user's profile from User.Current: the avatar, name, description, a row of
 * metrics and a grid of magazine tiles. The view rebuilds all of these when it loads, and again
 * whenever the user object raises an info, magazine or commentary update while the view is loaded.
 * UpdateProfile is the single entry point. It either shows a loading or failed state, or refreshes
 * the profile, metrics and tiles in that order. Taps on metrics, tiles, buttons and the avatar go
 * through the App and settings navigation helpers, except the create tile, which raises
 * CreateNewMagazine for the host to handle.
 */
using Fenvodex.Controls;
using Fenvodex.Models;
using Fenvodex.Strings;
using Fenvodex.Utils;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Navigation;
using System.Linq;
using Fenvodex.Common;
namespace Fenvodex.Views.HomeFeed
{
    public sealed partial class ProfileView : FenvodexImageParent
    {
		/// <summary>
		/// Sentinel RemoteID for the trailing create tile; GridView_ItemClick compares tile IDs
		/// against it to raise CreateNewMagazine instead of navigating.
		/// </summary>
		private const string kCreateNewMagazineRemoteId = "CreateNewMagazine";
		public event EventHandler<EventArgs> CreateNewMagazine;

		/// <summary>
		/// Follower counts cached by UpdateMetrics and handed to FollowersPage on a tap. Each keeps
		/// its last value when a later update does not set it.
		/// </summary>
		private int _totalFollowers;
		private int _profileFollowers;

		/// <summary>
		/// Bound tile list; UpdateUserMagazines edits it in place and never replaces it.
		/// </summary>
		public ObservableCollection<UserMagazineTile> Tiles { get; private set; }

		public ProfileView()
		{
			// Created before InitializeComponent, so the collection already exists when the markup
			// is loaded.
			Tiles = new ObservableCollection<UserMagazineTile>();
			this.InitializeComponent();
			this.Loaded += ProfileView_Loaded;
			this.Unloaded += ProfileView_Unloaded;
		}

		private void ProfileView_Loaded(object sender, RoutedEventArgs e)
		{
			// Refresh at once, because updates raised while the view was unloaded never reached
			// it.
			UpdateProfile();

			// Pairing these with the removals in Unloaded avoids double subscription across
			// repeated loads and stops the user object from calling into an unloaded view.
			User.Current.UserInfoUpdate += Current_UserInfoUpdate;
			User.Current.UserMagazineUpdate += Current_UserMagazineUpdate;
			User.Current.UserProfileCommentaryUpdate += Current_UserProfileCommentaryUpdate;
		}

		private void ProfileView_Unloaded(object sender, RoutedEventArgs e)
		{
			User.Current.UserInfoUpdate -= Current_UserInfoUpdate;
			User.Current.UserMagazineUpdate -= Current_UserMagazineUpdate;
			User.Current.UserProfileCommentaryUpdate -= Current_UserProfileCommentaryUpdate;
		}

		private void Current_UserInfoUpdate(object sender, EventArgs e)
		{
			UpdateProfile();
		}

		private void Current_UserMagazineUpdate(object sender, EventArgs e)
		{
			UpdateProfile();
		}

		private void Current_UserProfileCommentaryUpdate(object sender, EventArgs e)
		{
			UpdateProfile();
		}

		private void UpdateProfile()
		{
			// All four pieces of data must be present. If any is missing, a pending load shows the
			// spinner, and otherwise the fetch counts as failed; e.g. Magazines null with nothing
			// loading shows the failed panel.
			if (User.Current.UserInfo == null || User.Current.ProfileCommentary == null || User.Current.Magazines == null || User.Current.ContributorMagazines == null)
			{
				if (User.Current.IsLoadingUserInfo || User.Current.IsLoadingProfileCommentary || User.Current.IsLoadingMagazines || User.Current.IsLoadingContributorMagazines)
					SetLoadingUIState(true);
				else
					SetLoadingUIState(false, true);

				return;
			}

			UpdateUserProfile();
			UpdateMetrics();
			UpdateUserMagazines();
			SetLoadingUIState(false);
		}

		private void UpdateUserProfile()
		{
			// Falls back to the default profile image when the user has no image URL.
			UserAvatar.SourceUri = ConvertUtils.UriFromString(User.Current.ProfileImageUrl ?? BaseImageTile.DefaultProfileDisplayImage);
			UserName.Text = User.Current.Name;

			if (String.IsNullOrEmpty(User.Current.Description))
			{
				UserDescription.Visibility = Visibility.Collapsed;
			}
			else
			{
				UserDescription.Text = User.Current.Description;
				UserDescription.Visibility = Visibility.Visible;
			}
		}

		private void UpdateUserMagazines()
		{
			// The new tile list is built separately first, then merged into Tiles below.
			ObservableCollection<UserMagazineTile> updatedTiles = new ObservableCollection<UserMagazineTile>();

			List<Magazine> magazines = User.Current.Magazines;
			if (magazines != null)
			{
				foreach( var mag in magazines )
				{
					// Owned magazines come first and get a lock glyph only when their visibility
					// is exactly "private".
					updatedTiles.Add(new UserMagazineTile()
					{
						DisplayImageUri = mag.image != null ? mag.image.DisplayUri : null,
						DisplayTitle = mag.title,
						IconGlyph = String.Equals(mag.magazineVisibility, "private") ? FontUtils.GlyphForId("magazinelock", FontUtils.GlyphType.Normal) : null,
						RemoteID = mag.remoteid
					});
				}
			}

			List<Magazine> contributorMagazines = User.Current.ContributorMagazines;
			if (contributorMagazines != null)
			{
				foreach( var mag in contributorMagazines )
				{
					// Contributor magazines follow the owned ones and always carry the
					// co-contributor glyph.
					updatedTiles.Add(new UserMagazineTile()
					{
						DisplayImageUri = mag.image != null ? mag.image.DisplayUri : null,
						DisplayTitle = mag.title,
						IconGlyph = FontUtils.GlyphForId("magazinecocontributor", FontUtils.GlyphType.Normal),
						RemoteID = mag.remoteid
					});
				}
			}

			// Add the "create new magazine" tile
			updatedTiles.Add(new UserMagazineTile()
			{ 
				DisplayTitle = ClientStrings.Instance.Get("CREATE_MAGAZINE_LIGHTBOX_TITLE"),
				DisplayImageUri = new Uri("ms-appx:///Assets/create_new_magazine.png"),
				RemoteID = kCreateNewMagazineRemoteId
			});

			// Try to update the contents of Tiles without changing the whole object, because changing
			// Tiles will reset the panel scroll offset.
			for (int i = 0; i < updatedTiles.Count; i++)
			{
				// Positions past the current end are appended and earlier ones are overwritten
				// field by field; e.g. 2 existing and 4 updated tiles overwrites 2 and appends 2.
				if (i >= Tiles.Count)
				{
					Tiles.Add(updatedTiles[i]);
				}
				else
				{
					Tiles[i].DisplayImageUri = updatedTiles[i].DisplayImageUri;
					Tiles[i].DisplayTitle = updatedTiles[i].DisplayTitle;
					Tiles[i].IconGlyph = updatedTiles[i].IconGlyph;
					Tiles[i].RemoteID = updatedTiles[i].RemoteID;
				}
			}
			
			// Clean up remaining tiles
			while( Tiles.Count > updatedTiles.Count )
			{
				// Removing at index updatedTiles.Count trims the surplus from the end; e.g. 5
				// existing and 3 updated tiles removes index 3 twice.
				Tiles.RemoveAt(updatedTiles.Count);
			}
		}

		private void UpdateMetrics()
		{
			// The grid is collapsed only when the commentary is null; a null profileMetrics list
			// leaves the grid as the last update left it.
			if (User.Current.ProfileCommentary != null)
			{
				if (User.Current.ProfileCommentary.authorFollowerCount != null)
					_profileFollowers = (int)User.Current.ProfileCommentary.authorFollowerCount;

				IList<ProfileMetric> profileMetrics = User.Current.ProfileCommentary.profileMetrics;
				if (profileMetrics != null)
				{
					MetricsGrid.Visibility = Visibility.Visible;
					// Cleared first, so repeated updates rebuild the grid instead of stacking more
					// columns.
					MetricsGrid.ColumnDefinitions.Clear();
					MetricsGrid.Children.Clear();

					foreach (ProfileMetric metric in profileMetrics)
					{
						// bail if we dont recognize any names
						if ((String.Equals(metric.type, "magazineCount") ||
							 String.Equals(metric.type, "articles") ||
							 String.Equals(metric.type, "follower")) == false)
						{
							// An unknown type ends the whole method, keeping the metrics already
							// added and skipping every later one.
							return;
						}

						// Each child gets its own column, so the child count equals the next
						// column index: metric 0 goes in column 0, the divider in column 1 and
						// metric 1 in column 2.
						if (MetricsGrid.Children.Count > 0)
						{
							// Add a divider
							MetricsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Pixel) });
							Grid divider = new Grid { Style = Resources["MetricDivider"] as Style };
							divider.SetValue(Grid.ColumnProperty, MetricsGrid.Children.Count);
							MetricsGrid.Children.Add(divider);
						}

						// Add the metric
						MetricsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
						StackPanel panel = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };

						// Dynamically update the count of magazines
						int actual_value = (User.Current.Magazines != null ? User.Current.Magazines.Count : 0)
										 + (User.Current.ContributorMagazines != null ? User.Current.ContributorMagazines.Count : 0);
						int count = metric.raw;
						string count_value = metric.value;
						if (String.Equals(metric.type, "magazineCount") && actual_value != count)
						{
							count = actual_value;
							count_value = Convert.ToString(actual_value);
						}

						// A count of zero selects the Empty styles for both texts.
						TextBlock countText = new TextBlock { Style = count == 0 ? Resources["EmptyMetricsCountText"] as Style : Resources["MetricsCountText"] as Style };
						countText.Text = count_value;

						TextBlock nameText = new TextBlock { Style = count == 0 ? Resources["EmptyMetricsNameText"] as Style : Resources["MetricsNameText"] as Style };
						nameText.Text = metric.displayName;
						panel.SetValue(Grid.ColumnProperty, MetricsGrid.Children.Count);
						panel.Children.Add(countText);
						panel.Children.Add(nameText);

						// Add tap handlers to the right places
						if (!String.Equals(metric.value, "0"))
						{
							if (String.Equals(metric.type, "articles"))
							{
								panel.PointerReleased += ArticlesMetric_PointerReleased;
							}
							else if (String.Equals(metric.type, "follower"))
							{
								panel.PointerReleased += FollowersMetric_PointerReleased;
								// _totalFollowers is updated only when the follower metric is
								// tappable.
								_totalFollowers = Convert.ToInt32(metric.raw);
							}
						}

						MetricsGrid.Children.Add(panel);
					}
				}
			}
			else
			{
				MetricsGrid.Visibility = Visibility.Collapsed;
			}
		}

		private void ArticlesMetric_PointerReleased(object sender, PointerRoutedEventArgs e)
		{
			// Opens the section for the current user's own profile.
			App.NavigateToSectionPageIfNeeded(Section.RemoteIdForUserProfile(User.Current.Id), true);
		}

		private void FollowersMetric_PointerReleased(object sender, PointerRoutedEventArgs e)
		{
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			// These entries form the navigation parameter for FollowersPage.
			parameters["service"] = "fenvodex";
			parameters["userid"] = User.Current.Id.ToString();
			parameters["totalFollowers"] = _totalFollowers;
			parameters["profileFollowers"] = _profileFollowers;

			App.NavigateToPageIfNeeded(typeof(FollowersPage), parameters);
		}

		private void GridView_ItemClick(object sender, ItemClickEventArgs e)
		{
			var tile = e.ClickedItem as UserMagazineTile;
			// Items that are not tiles, or that have no RemoteID, are ignored.
			if (tile != null && !String.IsNullOrEmpty(tile.RemoteID))
			{
				if (String.Equals(tile.RemoteID, kCreateNewMagazineRemoteId))
				{
					// New magazine
					if (CreateNewMagazine != null)
						CreateNewMagazine(this, EventArgs.Empty);
				}
				else
				{
					// Every other tile opens the section named by its RemoteID.
					App.NavigateToSectionPageIfNeeded(tile.RemoteID, false);
				}
			}
		}

		private void FindPeopleButton_PointerReleased(object sender, PointerRoutedEventArgs e)
		{
			App.NavigateToPageIfNeeded(typeof(FindPeoplePage), null);
		}

		private void SettingsButton_PointerReleased(object sender, PointerRoutedEventArgs e)
		{
			App.NavigateToPageIfNeeded(typeof(SettingsListPage), null);
		}

		private async void AppBarRefresh_Click(object sender, RoutedEventArgs e)
		{
			// This handler never clears the spinner itself. The state changes again only through
			// UpdateProfile or another call to SetLoadingUIState.
			this.SetLoadingUIState(true);
			await User.Current.Load(false);
		}

		private void UserAvatar_PointerReleased(object sender, PointerRoutedEventArgs e)
		{
			SettingsListPage.ShowSettingDetail(typeof(Fenvodex.Views.Settings.AccountSettingsControl));
		}

		/// <summary>
		/// Puts the view in one of three states: loading, failed (fetchFailed applies only when
		/// isLoading is false) or loaded.
		/// </summary>
		private void SetLoadingUIState(bool isLoading, bool fetchFailed = false)
		{
			if (isLoading)
			{
				// The chained assignment collapses both panels before the loading panel is made
				// visible again.
				ProfileGrid.Visibility = LoadingPanel.Visibility = Visibility.Collapsed;
				FetchFailedPanel.Visibility = Visibility.Collapsed;
				LoadingPanel.Visibility = Visibility.Visible;
				LoadingProgressRing.IsActive = true;
			}
			else
			{
				if (fetchFailed)
				{
					ProfileGrid.Visibility = LoadingPanel.Visibility = Visibility.Collapsed;
					FetchFailedPanel.Visibility = Visibility.Visible;
					LoadingProgressRing.IsActive = false;
				}
				else
				{
					ProfileGrid.Visibility = Visibility.Visible;
					LoadingPanel.Visibility = FetchFailedPanel.Visibility = Visibility.Collapsed;
					LoadingProgressRing.IsActive = false;
				}
			}
		}
    }
}
