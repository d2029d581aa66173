/*
 * Bindable model for one pivot page of the phone flyout. It holds a header, tiles both as a flat
 * collection and as grouped rows, optional profile data, and grid metrics taken from
 * PhoneFlyoutConstants.
 */
using Fenvodex.Models;
using System.Collections.ObjectModel;
using Windows.UI.Xaml;

namespace Fenvodex.Views
{
    public class PhoneFlyoutPivot : BaseModel
    {
        private string _header;
        public string Header
        {
            get { return _header; }
            set
            {
                if (_header != value)
                {
                    _header = value;
                    NotifyPropertyChanged("Header");
                }
            }
        }

        public ObservableCollection<PhoneFlyoutTile> Tiles { get; set; }
        /// <summary>
        /// The element type is BaseModel, so any derived model, such as a tile row or a profile
        /// header, can be added to the same collection.
        /// </summary>
        public ObservableCollection<BaseModel> GroupedRowItemsSource { get; set; }
        public bool ShowProfileHeader { get; set; }
        public string UserName { get; set; }
        public string UserDescription { get; set; }
        public string UserAvatarUrl { get; set; }

        public double ColWidth { get { return PhoneFlyoutConstants.TileUnitWidthHeight; } }
        public double RowHeight { get { return PhoneFlyoutConstants.TileUnitWidthHeight; } }
        /// <summary>
        /// Only the left edge gets the tile margin; the top, right and bottom are zero.
        /// </summary>
        public Thickness GridMargin { get { return new Thickness(PhoneFlyoutConstants.TileMargin, 0, 0, 0); } }

        /// <summary>
        /// Both collections start empty rather than null, so callers can add items straight away
        /// without creating them first.
        /// </summary>
        public PhoneFlyoutPivot()
        {
            Tiles = new ObservableCollection<PhoneFlyoutTile>();
            GroupedRowItemsSource = new ObservableCollection<BaseModel>();
        }
    }
}
