/*
 * Lays out selectable topic tiles in rows that fit the control's width and keeps a keyed selection
 * of them. SetTopics filters the topics, brings SelectedTopics in line with a given selection and
 * greedily packs tiles into TopicRows. The topic buttons' check events add or remove tiles in
 * SelectedTopics by RemoteID. Each change to SelectedTopics is forwarded as SelectedTopicsChanged
 * only while the control is loaded, since the map handler is attached on Loaded and detached on
 * Unloaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Navigation;

using Fenvodex.Views.HomeFeed;
using Fenvodex.Common;
using Fenvodex.Models;
using Windows.UI.Xaml.Media;
using Windows.System.Threading;


namespace Fenvodex.Views
{
    /// <summary>
    /// Carries the kind of change and the affected RemoteID from SelectedTopics' map event to
    /// SelectedTopicsChanged listeners.
    /// </summary>
    public class SelectedTopicsChangedEventArgs : IMapChangedEventArgs<string>
    {
        public SelectedTopicsChangedEventArgs(CollectionChange change, string key)
        {
            this.CollectionChange = change;
            this.Key = key;
        }

        public CollectionChange CollectionChange { get; private set; }
        public string Key { get; private set; }
    }
    public sealed partial class TopicListView : UserControl
    {
        public event EventHandler<SelectedTopicsChangedEventArgs> SelectedTopicsChanged;


        public TopicListView()
        {
            this.InitializeComponent();
            this.Loaded += TopicListView_Loaded;
            this.Unloaded += TopicListView_Unloaded;
            TopicRows = new ObservableCollection<TopicPickerTileRow>();
            SelectedTopics = new ObservableDictionary();
        }

        void TopicListView_Loaded(object sender, RoutedEventArgs e)
        {
            SelectedTopics.MapChanged += SelectedTopics_MapChanged;
        }

        void TopicListView_Unloaded(object sender, RoutedEventArgs e)
        {
            SelectedTopics.MapChanged -= SelectedTopics_MapChanged;
        }

        /// <summary>
        /// Keeps only topics the user isn't subscribed to; for a logged-in user feedType must also
        /// equal "topic" exactly (ordinal, case-sensitive). Example: an unsubscribed topic with
        /// feedType "page" is kept when logged out but dropped when logged in.
        /// </summary>
        private bool ShouldIncludeSection(Topic topic)
        {
            var userLoggedOut = !User.Current.IsLoggedIn;
            var userSubbed = (User.Current.GetUserSubscription(topic.remoteid) != null);
            var userNotSubscribed = !userSubbed;
            var shouldIncludeSection = userNotSubscribed;
            if (!userLoggedOut)
            {
                shouldIncludeSection &= String.Equals(topic.feedType, "topic");
            }

			return shouldIncludeSection;
        }


        public ObservableCollection<TopicPickerTileRow> TopicRows { get; set; }
        public IList<Topic> Topics { get; private set; }
        public ObservableDictionary SelectedTopics { get; private set; }


        public void SetTopics(IList<Topic> topics, ObservableDictionary selectedTopics)
        {
            this.Topics = topics;
            this.TopicRows.Clear();

            // Keep our own copy of the selection in step with the given one; the page hears of every change through SelectedTopicsChanged.
            foreach (var key in new List<string>(this.SelectedTopics.Keys))
            {
                // Keys are copied to a list first so removals don't alter the collection being
                // enumerated; a null selectedTopics removes every key.
                if (selectedTopics == null || !selectedTopics.ContainsKey(key))
                    this.SelectedTopics.Remove(key);
            }
            if (selectedTopics != null)
            {
                foreach (var pair in selectedTopics)
                {
                    if (!this.SelectedTopics.ContainsKey(pair.Key))
                        this.SelectedTopics.Add(pair.Key, pair.Value);
                }
            }

            TopicPickerTileRow tileRow = new TopicPickerTileRow();
            int currentWidth = 0;
            // ActualWidth is 0 until layout has run, so calling this earlier puts each tile on a
            // row of its own.
            double maxRowWidth = RootGrid.ActualWidth;
            foreach (var topic in this.Topics)
            {
                if (string.IsNullOrEmpty(topic.DisplayTitle) || !ShouldIncludeSection(topic))
                    continue;
                
                TopicPickerTile localTopic; 
                localTopic = new TopicPickerTile() { DisplayTitle = topic.DisplayTitle.ToUpper(), IsSelected = (selectedTopics != null && selectedTopics.ContainsKey(topic.remoteid)), RemoteID = topic.remoteid, Title = topic.title, SectionTitle = topic.sectionTitle, FeedType = topic.feedType, Brick=topic.brick };
                int estimatedWidth = localTopic.EstimatedWidth;

                // Greedy packing with a strict less-than: at width 400 with tiles of 150, the
                // first two reach 300, the third would make 450, so the row is pushed and a new
                // one starts at 150. When the first tile alone is at least the width, the
                // still-empty row is pushed before it.
                if (currentWidth + estimatedWidth < maxRowWidth)
                {
                    tileRow.Tiles.Add(localTopic);
                    currentWidth += estimatedWidth;
                }
                else
                {
                    this.TopicRows.Add(tileRow);
                    tileRow = new TopicPickerTileRow();
                    tileRow.Tiles.Add(localTopic);
                    currentWidth = estimatedWidth;
                }
            }
            // add last row
            if (currentWidth > 0)
            {
                // When no topic passed the filter currentWidth stays 0 and TopicRows stays empty.
                this.TopicRows.Add(tileRow);
            }
        }

        public void ClearTopics()
        {
            // SelectedTopics is left untouched, so the selection carries over to the next
            // SetTopics.
            this.Topics = null;
            this.TopicRows.Clear();
        }


        private void TopicButton_UnChecked(object sender, EventArgs e)
        {
            if (this.SelectedTopics != null)
            {
                // The sender is the TopicButton whose DataContext is its tile; the tile's RemoteID
                // is the selection key.
                TopicPickerTile topicPickerTile = ((sender as TopicButton).DataContext as TopicPickerTile);
                if (this.SelectedTopics.ContainsKey(topicPickerTile.RemoteID))
                {
                    this.SelectedTopics.Remove(topicPickerTile.RemoteID);
                }
            }
        }

        private void TopicButton_Checked(object sender, EventArgs e)
        {
            if (this.SelectedTopics != null)
            {
                TopicPickerTile topicPickerTile = ((sender as TopicButton).DataContext as TopicPickerTile);
                // The key check keeps each RemoteID in the map once, so a change is raised only
                // when the selection really changes.
                if (!this.SelectedTopics.ContainsKey(topicPickerTile.RemoteID))
                {
                    this.SelectedTopics.Add(topicPickerTile.RemoteID, topicPickerTile);
                }
            }
        }

        /// <summary>
        /// Rewraps the map event so listeners receive this control as sender.
        /// </summary>
        private void SelectedTopics_MapChanged(IObservableMap<string, object> sender, IMapChangedEventArgs<string> @event)
        {
            if (this.SelectedTopicsChanged != null)
                this.SelectedTopicsChanged(this, new SelectedTopicsChangedEventArgs(@event.CollectionChange, @event.Key));
        }


    }
}
