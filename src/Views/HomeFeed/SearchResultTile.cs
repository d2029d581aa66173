/*
 * Search result models: an image tile that is a normal result, topic, magazine or see-more entry,
 * whose loading flag, author info and metrics raise change notifications, and a group tagged with
 * a category that holds an observable tile list.
 */
using Fenvodex.Models;
using System.Collections.ObjectModel;

namespace Fenvodex.Views.HomeFeed
{
    public class SearchResultTile : BaseImageTile
    {
        public enum ItemType
        {
            Normal,
            Topic,
            Magazine,
            SeeMore
        }

        public ItemType Type { get; set; }
        /// <summary>
        /// Not created by any constructor here, so it is null until assigned.
        /// </summary>
        public ObservableCollection<BaseTile> Topics { get; set; }

        private bool _isLoading;
        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                if (_isLoading != value)
                {
                    _isLoading = value;
                    NotifyPropertyChanged("IsLoading");
                }
            }
        }

        public string SeeMoreQuery { get; set; }

        private string _authorInfo;
        public string AuthorInfo
        {
            get { return _authorInfo; }
            set 
            { 
                if (_authorInfo != value)
                {
                    _authorInfo = value;
                    NotifyPropertyChanged("AuthorInfo");
                }
            }
        }

        private string _metrics;
        public string Metrics
        {
            get { return _metrics; }
            set 
            { 
                if (_metrics != value)
                {
                    _metrics = value;
                    NotifyPropertyChanged("Metrics");
                }
            }
        }
    }

    public class SearchResultTileGroup : BaseTileGroup
    {
        public SearchResultTileGroup()
        {
            // Only Tiles is created here; Category stays null until it is set.
            Tiles = new System.Collections.ObjectModel.ObservableCollection<SearchResultTile>();
        }
        public string Category { get; set; }

        public System.Collections.ObjectModel.ObservableCollection<SearchResultTile> Tiles { get; set; }
    }
}
