/*
 * Renders a content guide from a collection of tile groups into a vertically scrolling stack: an
 * optional settings entry, then for each group an optional title and one horizontal panel per row
 * of tiles. The whole tile tree is rebuilt when SetContentGuideSource is called. Tiles are drawn
 * either as image bricks or as follow rows with a check box. Tapping any tile navigates, while the
 * check box subscribes at once or unsubscribes after a confirmation dialog. The
 * ShowContentGuideSettings dependency property drives the settings entry's visibility and text.
 */
using System.Collections.ObjectModel;
using Fenvodex.Controls;
using Fenvodex.Device;
using Fenvodex.Models;
using Fenvodex.Strings;
using Fenvodex.Views.Settings;
using Windows.UI;
using Windows.UI.Popups;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Fenvodex.Views.HomeFeed
{
    /// <summary>
    /// The content guide: groups of section tiles laid out in rows (each row holds tiles of one
    /// <see cref="ContentGuideSectionTile.PerRow"/>). A tile opens its section, or the full content guide
    /// for the <see cref="kContentGuideFullGroupIdentifier"/> tile.
    /// </summary>
    public class ContentGuideListView : FenvodexImageParent
    {
        /// <summary>Group id of the short content guide (famous people and topics).</summary>
        public const string kContentGuideSimplifiedGroupIdentifier = "simplifiedui";
        /// <summary>Group id of the group of new sections.</summary>
        public const string kContentGuideNewGroupIdentifier = "new";
        /// <summary>Remote id of the tile that stands for the full content guide.</summary>
        public const string kContentGuideFullGroupIdentifier = "synthetic/fullContentGuide";

        /// <summary>
        /// Each tile gets this margin on every side, so neighbouring tiles end up twice this value
        /// apart.
        /// </summary>
        private const double kTileMargin = 3;

        public static readonly DependencyProperty ShowContentGuideSettingsProperty = DependencyProperty.Register(
            "ShowContentGuideSettings", typeof(bool), typeof(ContentGuideListView), new PropertyMetadata(false, OnShowContentGuideSettingsChanged));

        /// <summary>
        /// Shows an entry above the guide that opens the content guide edition settings.
        /// </summary>
        public bool ShowContentGuideSettings
        {
            get { return (bool)GetValue(ShowContentGuideSettingsProperty); }
            set { SetValue(ShowContentGuideSettingsProperty, value); }
        }

        /// <summary>
        /// Held by reference; null or an empty collection makes HasContentGuideSource report false.
        /// </summary>
        private ObservableCollection<ContentGuideSectionTileGroup> _groups;
        private readonly StackPanel _groupsPanel;
        private readonly TextBlock _settingsEntry;

        public ContentGuideListView()
        {
            _settingsEntry = new TextBlock
            {
                FontSize = 17,
                Margin = new Thickness(12, 12, 12, 6),
                Visibility = Visibility.Collapsed
            };
            _settingsEntry.Tapped += SettingsEntry_Tapped;

            // The side margins are ListMargin minus the tile margin, so the first and last tiles'
            // own margins bring their outer edges exactly ListMargin from the view's edges.
            _groupsPanel = new StackPanel { Margin = new Thickness(ContentGuideSectionTile.ListMargin - kTileMargin, 0, ContentGuideSectionTile.ListMargin - kTileMargin, 0) };

            var content = new StackPanel();
            content.Children.Add(_settingsEntry);
            content.Children.Add(_groupsPanel);

            this.Content = new ScrollViewer
            {
                Content = content,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto
            };
        }

        public void SetContentGuideSource(ObservableCollection<ContentGuideSectionTileGroup> groups)
        {
            _groups = groups;
            // Every call clears and recreates all tile elements, even when the same collection is
            // passed again.
            this.Rebuild();
        }

        public bool HasContentGuideSource()
        {
            return _groups != null && _groups.Count > 0;
        }

        private static void OnShowContentGuideSettingsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var view = (ContentGuideListView)d;
            // The localized text is set only when the entry is turned on; turning it off just
            // collapses it and keeps the old text.
            if (view.ShowContentGuideSettings)
            {
                view._settingsEntry.Text = ClientStrings.Instance.Get("settings_content_guide_title");
            }
            view._settingsEntry.Visibility = view.ShowContentGuideSettings ? Visibility.Visible : Visibility.Collapsed;
        }

        private void SettingsEntry_Tapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            SettingsListPage.ShowSettingDetail(typeof(ContentGuideSettingsControl));
        }

        #region Layout

        private void Rebuild()
        {
            // Clearing happens before the null check, so a null source leaves an empty guide
            // rather than the previous tiles.
            _groupsPanel.Children.Clear();
            if (_groups == null)
            {
                return;
            }

            foreach (var group in _groups)
            {
                // A group with no title gets no header, so its rows follow the previous group's
                // rows directly.
                if (!string.IsNullOrEmpty(group.DisplayTitle))
                {
                    _groupsPanel.Children.Add(new TextBlock
                    {
                        Text = group.DisplayTitle,
                        FontSize = 20,
                        Margin = new Thickness(kTileMargin, 12, kTileMargin, 6),
                        TextWrapping = TextWrapping.Wrap
                    });
                }

                foreach (var row in group.Rows)
                {
                    var rowPanel = new StackPanel { Orientation = Orientation.Horizontal };
                    foreach (var tile in row.Tiles)
                    {
                        rowPanel.Children.Add(this.CreateTile(tile));
                    }
                    _groupsPanel.Children.Add(rowPanel);
                }
            }
        }

        private FrameworkElement CreateTile(ContentGuideSectionTile tile)
        {
            // Any tile type other than WithFollowButton is drawn as a brick.
            FrameworkElement element = tile.Type == ContentGuideSectionTile.ItemType.WithFollowButton
                ? CreateFollowTile(tile)
                : CreateBrickTile(tile);

            // The lambda captures this tile, so every element navigates to its own section; a tap
            // inside the follow check box is marked handled and does not get here.
            element.Tapped += (sender, e) => this.OnTileClicked(tile);
            return element;
        }

        /// <summary>
        /// The brick image with the title over its bottom.
        /// </summary>
        private static FrameworkElement CreateBrickTile(ContentGuideSectionTile tile)
        {
            // The tile size includes the margins, so the margin is subtracted on both sides: a
            // 120-wide tile gives a 114-wide grid plus 3 on each side. The margin is subtracted
            // only when the size is larger than both margins together; a 5-wide tile keeps 5, and
            // its margins then make it 11 wide.
            double width = tile.Width > 2 * kTileMargin ? tile.Width - 2 * kTileMargin : tile.Width;
            double height = tile.Height > 2 * kTileMargin ? tile.Height - 2 * kTileMargin : tile.Height;
            var grid = new Grid
            {
                Width = width,
                Height = height,
                Margin = new Thickness(kTileMargin),
                Background = new SolidColorBrush(Color.FromArgb(255, 34, 34, 34))
            };

            // The dark grid background shows until the image loads or when there is none;
            // UniformToFill crops the image to cover the whole brick.
            grid.Children.Add(new FenvodexImage { SourceUri = tile.DisplayImageUri, Stretch = Stretch.UniformToFill });

            if (!string.IsNullOrEmpty(tile.DisplayTitle))
            {
                // The half-transparent black strip at the bottom keeps the white title readable
                // over any image, and CharacterEllipsis cuts long titles short instead of letting
                // them run off the tile.
                var titleBackground = new Border
                {
                    VerticalAlignment = VerticalAlignment.Bottom,
                    Background = new SolidColorBrush(Color.FromArgb(128, 0, 0, 0)),
                    Padding = new Thickness(6, 4, 6, 4),
                    Child = new TextBlock
                    {
                        Text = tile.DisplayTitle,
                        FontSize = 15,
                        Foreground = new SolidColorBrush(Colors.White),
                        TextTrimming = TextTrimming.CharacterEllipsis
                    }
                };
                grid.Children.Add(titleBackground);
            }

            return grid;
        }

        /// <summary>
        /// A row with the section's image, title and description, and a check box that follows it.
        /// </summary>
        private static FrameworkElement CreateFollowTile(ContentGuideSectionTile tile)
        {
            // No height is set, so the row is as tall as the larger of the 60-unit image and its
            // texts. The transparent brush makes the whole grid hit-testable, so taps in the gaps
            // between image, texts and check box still open the section.
            var grid = new Grid
            {
                Width = tile.Width > 2 * kTileMargin ? tile.Width - 2 * kTileMargin : tile.Width,
                Margin = new Thickness(kTileMargin),
                Background = new SolidColorBrush(Colors.Transparent)
            };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var image = new FenvodexImage { Width = 60, Height = 60, SourceUri = tile.DisplayImageUri, Stretch = Stretch.UniformToFill };
            grid.Children.Add(image);

            var texts = new StackPanel { Margin = new Thickness(12, 0, 12, 0), VerticalAlignment = VerticalAlignment.Center };
            texts.Children.Add(new TextBlock { Text = tile.DisplayTitle ?? string.Empty, FontSize = 17, FontWeight = FontWeights.SemiBold, TextWrapping = TextWrapping.Wrap });
            if (!string.IsNullOrEmpty(tile.DisplayDescription))
            {
                // The description is cut to two lines, while the title above it may wrap to any
                // length.
                texts.Children.Add(new TextBlock { Text = tile.DisplayDescription, FontSize = 13, TextWrapping = TextWrapping.Wrap, MaxLines = 2 });
            }
            Grid.SetColumn(texts, 1);
            grid.Children.Add(texts);

            // Tag carries the tile to the static Click handler, which has no other link to it. The
            // check box starts from the tile's IsFollowing.
            var followCheckBox = new CheckBox { Tag = tile, IsChecked = tile.IsFollowing, VerticalAlignment = VerticalAlignment.Center };
            followCheckBox.Click += FollowCheckBox_Click;
            // The check box's tap does not also open the section
            followCheckBox.Tapped += (sender, e) => e.Handled = true;
            Grid.SetColumn(followCheckBox, 2);
            grid.Children.Add(followCheckBox);

            return grid;
        }

        private static void FollowCheckBox_Click(object sender, RoutedEventArgs e)
        {
            var checkBox = (CheckBox)sender;
            var tile = (ContentGuideSectionTile)checkBox.Tag;
            // Checking subscribes immediately, while unchecking only asks for confirmation first.
            if (checkBox.IsChecked == true)
            {
                User.Current.Subscribe(new Subscription(tile));
            }
            else
            {
                // The section title fills the first format placeholder of the localized message.
                var dialog = new MessageDialog(string.Format(ClientStrings.Instance.Get("remove_subscription_alert_message"), tile.DisplayTitle),
                    ClientStrings.Instance.Get("remove_subscription_alert_title"));
                // By the time Click fires the box is already unchecked, so Cancel sets it back;
                // choosing unfollow leaves it unchecked and removes the subscription by the tile's
                // remote id.
                dialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("cancel_button"), command => checkBox.IsChecked = true));
                dialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("unfollow_button"), command => User.Current.Unsubscribe(tile.RemoteID)));
                DialogManager.Show(dialog);
            }
        }

        #endregion

        private void OnTileClicked(ContentGuideSectionTile tile)
        {
            // The full content guide tile is recognised by its remote id and opens
            // ContentGuidePage instead of a section; a tile with a null or empty id does nothing
            // when tapped.
            if (string.Equals(tile.RemoteID, kContentGuideFullGroupIdentifier))
            {
                App.NavigateToPageIfNeeded(typeof(ContentGuidePage));
            }
            else if (!string.IsNullOrEmpty(tile.RemoteID))
            {
                App.NavigateToSectionPageIfNeeded(tile.RemoteID);
            }
        }
    }
}
