/*
 * Turns each Topic into a TopicPickerTile that copies its title, brick, feed type and section
 * title. It passes these tiles to ReloadRows together with the number 3.
 */
using Fenvodex.Models;
using Fenvodex.Views.HomeFeed;
using System.Collections.ObjectModel;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media.Animation;

namespace Fenvodex.Views
{
    /// <summary>
    /// Represents and editable list of <see cref="TopicButton"/> buttons.
    /// </summary>
    public class TopicListView : PanelContainer
    {
        public TopicListView()
             : base()
        {
            this.DefaultStyleKey = typeof(TopicListView);
        }
        /// <summary>
        /// Both collections have private setters.
        /// </summary>
        public ObservableCollection<Topic> SelectedTopics { get; private set; }
        public ObservableCollection<Topic> Topics { get; private set; }

        public ObservableCollection<TopicPickerTileRow> TopicRows { get; set; }
        public void GenerateViewModel()
        {
            // Topics must be non-null, because Select throws ArgumentNullException on null. The
            // tiles are created lazily as ReloadRows enumerates them.
            this.ReloadRows(this.Topics.Select(x => new TopicPickerTile
            {
                Title = x.title,
                Brick = x.brick,
                FeedType = x.feedType,
                SectionTitle = x.sectionTitle,
            }), 3);
        }
    }

}
