/*
 * Builds, in code, a vertical scroll of rows from ItemsSource: a header grid for each profile
 * header and a horizontal panel of tile grids for each tile row. Any structural change tears
 * everything down and rebuilds it: a new ItemsSource, a change to the source collection, or a
 * change to any row's Tiles. Every handler attached during a build is recorded in _detachActions
 * and removed at the start of the next build. Property changes on the header or tile models do not
 * rebuild; Follow re-applies their values to the existing elements. Taps on tiles, the profile
 * area and the two header buttons become the public events.
 */
namespace Fenvodex.Controls
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using Fenvodex.Models;
    using Fenvodex.Utils;
    using Fenvodex.Views;
    using Windows.UI;
    using Windows.UI.Text;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Media;

    /// <summary>
    /// A scrolling grid of flyout tiles of different sizes (<see cref="PhoneFlyoutTile.ColSpan"/> by
    /// <see cref="PhoneFlyoutTile.RowSpan"/> units), laid out in the rows made by
    /// <see cref="ConvertPivotToItemsSource"/>, optionally under the user's profile header.
    /// </summary>
    public class VariableSizeGridListView : UserControl
    {
        /// <summary>
        /// Every event is raised with the view as sender; TileClicked also carries the tapped tile
        /// model.
        /// </summary>
        public event EventHandler<VariableSizeGridListViewTileClickedEventArgs> TileClicked;
        public event EventHandler ProfileClicked;
        public event EventHandler NotificationsClicked;
        public event EventHandler SettingsClicked;

        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            "ItemsSource", typeof(object), typeof(VariableSizeGridListView), new PropertyMetadata(null, OnItemsSourceChanged));

        /// <summary>
        /// The rows to show: <see cref="PhoneFlyoutProfileHeader"/> and <see cref="PhoneFlyoutTileRow"/> items.
        /// </summary>
        public object ItemsSource
        {
            get { return GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// Holds one child per header or row, in source order.
        /// </summary>
        private readonly StackPanel _rowsPanel;
        /// <summary>
        /// Undo actions for every handler attached during the last Rebuild, covering both row Tiles
        /// collections and model PropertyChanged.
        /// </summary>
        private readonly List<Action> _detachActions = new List<Action>();

        public VariableSizeGridListView()
        {
            _rowsPanel = new StackPanel();
            // With horizontal scrolling disabled, the rows are measured against the viewport
            // width; vertical scrolling appears only when the rows are taller than the view.
            this.Content = new ScrollViewer
            {
                Content = _rowsPanel,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto
            };
        }

        #region Rows

        /// <summary>
        /// Lays out a pivot's tiles: the profile header first when the pivot shows it, then the tiles in rows
        /// <see cref="PhoneFlyoutConstants.TileUnitCount"/> units wide.
        /// </summary>
        public static ObservableCollection<BaseModel> ConvertPivotToItemsSource(PhoneFlyoutPivot pivot)
        {
            var items = new ObservableCollection<BaseModel>();
            if (pivot.ShowProfileHeader)
            {
                // The header copies the pivot's user values at call time, so later changes to the
                // pivot are not reflected in it.
                items.Add(new PhoneFlyoutProfileHeader
                {
                    UserName = pivot.UserName,
                    UserDescription = pivot.UserDescription,
                    UserAvatarUrl = pivot.UserAvatarUrl
                });
            }
            // Rows follow the header, so the header is always the first item when present.
            foreach (var row in GroupTilesIntoRows(pivot.Tiles, PhoneFlyoutConstants.TileUnitCount))
            {
                items.Add(row);
            }
            return items;
        }

        /// <summary>
        /// Fills rows of <paramref name="unitsPerRow"/> column units with the tiles in order; a tile that does
        /// not fit in what is left of a row starts the next row.
        /// </summary>
        internal static List<PhoneFlyoutTileRow> GroupTilesIntoRows(IEnumerable<PhoneFlyoutTile> tiles, int unitsPerRow)
        {
            // Example with unitsPerRow 4 and spans 2, 2, 1, 4: the first two tiles fill row one (4
            // used); 4 + 1 > 4 starts row two with 1 used; 1 + 4 > 4 starts row three. Result:
            // three rows, and no tiles gives an empty list.
            var rows = new List<PhoneFlyoutTileRow>();
            PhoneFlyoutTileRow row = null;
            int usedUnits = 0;
            foreach (var tile in tiles)
            {
                // A span wider than a row is clamped, so a ColSpan of 6 in a 4-unit row takes a
                // whole row of its own; a ColSpan of 0 joins the current row without using units.
                int span = Math.Min(tile.ColSpan, unitsPerRow);
                // The first tile always opens a row; after that, a new row starts only when this
                // tile would exceed the width.
                if (row == null || usedUnits + span > unitsPerRow)
                {
                    row = new PhoneFlyoutTileRow();
                    rows.Add(row);
                    usedUnits = 0;
                }
                row.Tiles.Add(tile);
                usedUnits += span;
            }
            return rows;
        }

        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var view = (VariableSizeGridListView)d;
            // Moves the CollectionChanged subscription from the old source to the new one, so
            // changes to a replaced collection no longer rebuild the view.
            var oldCollection = e.OldValue as INotifyCollectionChanged;
            if (oldCollection != null)
            {
                oldCollection.CollectionChanged -= view.Items_CollectionChanged;
            }
            var newCollection = e.NewValue as INotifyCollectionChanged;
            if (newCollection != null)
            {
                newCollection.CollectionChanged += view.Items_CollectionChanged;
            }
            // Runs for every new value; a source without change notification is shown once and
            // only refreshes when ItemsSource is assigned again.
            view.Rebuild();
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The kind of change is ignored; every change rebuilds all the rows.
            this.Rebuild();
        }

        private void Rebuild()
        {
            // Detaching first stops discarded models from updating removed elements and from
            // triggering rebuilds through old row collections.
            foreach (var detach in _detachActions)
            {
                detach();
            }
            _detachActions.Clear();
            _rowsPanel.Children.Clear();

            // A null or non-enumerable source leaves the view empty.
            var items = this.ItemsSource as IEnumerable;
            if (items == null)
            {
                return;
            }

            // Items that are neither a profile header nor a tile row are skipped.
            foreach (var item in items)
            {
                var header = item as PhoneFlyoutProfileHeader;
                if (header != null)
                {
                    _rowsPanel.Children.Add(this.CreateProfileHeader(header));
                    continue;
                }

                var row = item as PhoneFlyoutTileRow;
                if (row != null)
                {
                    var rowPanel = new StackPanel { Orientation = Orientation.Horizontal };
                    foreach (var tile in row.Tiles)
                    {
                        rowPanel.Children.Add(this.CreateTile(tile));
                    }
                    _rowsPanel.Children.Add(rowPanel);

                    // An added or removed tile rebuilds everything, because row membership may
                    // change. Each lambda captures its own row, so every detach removes the
                    // matching handler.
                    row.Tiles.CollectionChanged += Items_CollectionChanged;
                    _detachActions.Add(() => row.Tiles.CollectionChanged -= Items_CollectionChanged);
                }
            }
        }

        /// <summary>
        /// Keeps an element showing a model's current values.
        /// </summary>
        private void Follow(BaseModel model, Action update)
        {
            // Runs once immediately so the new element shows the model's values before any change
            // arrives.
            update();
            // Any property change, whatever its name, re-applies every value of that element.
            PropertyChangedEventHandler handler = (sender, e) => update();
            model.PropertyChanged += handler;
            // Registered so that the next Rebuild removes the handler; otherwise the model would
            // keep updating discarded elements.
            _detachActions.Add(() => model.PropertyChanged -= handler);
        }

        #endregion

        #region Tiles

        private FrameworkElement CreateTile(PhoneFlyoutTile tile)
        {
            // Size and margin come from the model once, at creation; only the values set in the
            // Follow update below change later, and others wait for a rebuild.
            var grid = new Grid
            {
                Width = tile.Width,
                Height = tile.Height,
                Margin = tile.TileMargin,
                Background = new SolidColorBrush(tile.BackgroundColor)
            };

            // Later children of the grid draw on top, so the icon and texts sit over the
            // background image.
            var image = new FenvodexImage { Stretch = Stretch.UniformToFill };
            grid.Children.Add(image);

            // The icon glyph comes from IconGlyph in the update below and is drawn in the icon
            // font from the app's assets, at the top-right corner.
            var icon = new TextBlock
            {
                FontFamily = new FontFamily("/Assets/Flipicons-win.ttf#Flipicons-win"),
                FontSize = 20,
                Foreground = new SolidColorBrush(Colors.White),
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Top,
                Margin = new Thickness(8)
            };
            grid.Children.Add(icon);

            var title = new TextBlock { FontSize = 17, FontWeight = FontWeights.SemiBold, Foreground = new SolidColorBrush(Colors.White), TextWrapping = TextWrapping.Wrap, MaxLines = 2 };
            var subtitle = new TextBlock { FontSize = 13, Foreground = new SolidColorBrush(Colors.White), TextTrimming = TextTrimming.CharacterEllipsis };
            var bottom = new TextBlock { FontSize = 13, Foreground = new SolidColorBrush(Colors.White), TextWrapping = TextWrapping.Wrap, MaxLines = 2 };
            var texts = new StackPanel { VerticalAlignment = VerticalAlignment.Bottom, Margin = new Thickness(8) };
            texts.Children.Add(title);
            texts.Children.Add(subtitle);
            texts.Children.Add(bottom);
            grid.Children.Add(texts);

            // Re-runs on every tile property change, and a null glyph or null texts become empty.
            this.Follow(tile, () =>
            {
                image.SourceUri = tile.BackgroundImage;
                image.Visibility = tile.BackgroundImageVisible;
                grid.Background = new SolidColorBrush(tile.BackgroundColor);
                icon.Text = tile.IconGlyph ?? string.Empty;
                SetText(title, tile.TextTitle);
                SetText(subtitle, tile.TextSubtitle);
                SetText(bottom, tile.TextBottom);
            });

            // Tapped on the grid fires for taps anywhere on the tile, including over its image and
            // texts.
            grid.Tapped += (sender, e) =>
            {
                if (this.TileClicked != null)
                {
                    this.TileClicked(this, new VariableSizeGridListViewTileClickedEventArgs(tile));
                }
            };

            return grid;
        }

        private static void SetText(TextBlock textBlock, string text)
        {
            // Null becomes empty text, and null or empty collapses the block so the stack panel
            // leaves no gap for it.
            textBlock.Text = text ?? string.Empty;
            textBlock.Visibility = string.IsNullOrEmpty(text) ? Visibility.Collapsed : Visibility.Visible;
        }

        #endregion

        #region Profile header

        private FrameworkElement CreateProfileHeader(PhoneFlyoutProfileHeader header)
        {
            // Four columns: the avatar and the two buttons take their own widths, and the texts
            // take whatever remains.
            var grid = new Grid { Width = header.Width, Margin = new Thickness(12, 12, 12, 12) };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var avatar = new FenvodexImage { Width = 60, Height = 60, IsRounded = true };
            Grid.SetColumn(avatar, 0);
            grid.Children.Add(avatar);

            var name = new TextBlock { FontSize = 20, FontWeight = FontWeights.SemiBold, TextTrimming = TextTrimming.CharacterEllipsis };
            var description = new TextBlock { FontSize = 13, TextWrapping = TextWrapping.Wrap, MaxLines = 2 };
            // The transparent background makes the blank areas of the stack panel respond to taps,
            // so tapping anywhere beside the texts raises ProfileClicked.
            var texts = new StackPanel { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(12, 0, 12, 0), Background = new SolidColorBrush(Colors.Transparent) };
            texts.Children.Add(name);
            texts.Children.Add(description);
            Grid.SetColumn(texts, 1);
            grid.Children.Add(texts);

            var notifications = CreateHeaderButton("bell");
            Grid.SetColumn(notifications, 2);
            grid.Children.Add(notifications);

            var settings = CreateHeaderButton("settings");
            Grid.SetColumn(settings, 3);
            grid.Children.Add(settings);

            this.Follow(header, () =>
            {
                // The avatar url string is converted on every header change, and the rounded
                // FenvodexImage reloads whenever the resulting uri changes.
                avatar.SourceUri = ConvertUtils.UriFromString(header.UserAvatarUrl);
                SetText(name, header.UserName);
                SetText(description, header.UserDescription);
            });

            // A single handler is shared by the avatar and the texts, so both raise the same
            // ProfileClicked.
            TappedEventHandler profileTapped = (sender, e) =>
            {
                if (this.ProfileClicked != null)
                {
                    this.ProfileClicked(this, EventArgs.Empty);
                }
            };
            avatar.Tapped += profileTapped;
            texts.Tapped += profileTapped;

            notifications.Tapped += (sender, e) =>
            {
                if (this.NotificationsClicked != null)
                {
                    this.NotificationsClicked(this, EventArgs.Empty);
                }
            };
            settings.Tapped += (sender, e) =>
            {
                if (this.SettingsClicked != null)
                {
                    this.SettingsClicked(this, EventArgs.Empty);
                }
            };

            return grid;
        }

        private static FrameworkElement CreateHeaderButton(string glyphId)
        {
            // The icon element comes from FontUtils for the given id; the bordered wrapper with
            // padding and a transparent background widens the tappable area around it.
            var icon = FontUtils.IconForId(glyphId);
            icon.FontSize = 24;
            return new Border
            {
                Child = icon,
                Background = new SolidColorBrush(Colors.Transparent),
                Padding = new Thickness(10),
                VerticalAlignment = VerticalAlignment.Center
            };
        }

        #endregion
    }
}
