/*
 * Code-behind for a topic tag control whose button opens the section for the topic of the item it
 * belongs to.
 */
using Fenvodex.Common;
using Fenvodex.Models;
using Fenvodex.Strings;
using Windows.ApplicationModel.Activation;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;

namespace Fenvodex.Views.Items
{
    public sealed partial class TopicTag : UserControl
    {
        public Item Item
        {
            get
            {
                if (this.DataContext is Item)
                {
                    return this.DataContext as Item;
                }
                else
                {
                    // try walking up the visual tree to find the item
                    FrameworkElement traversingElement = this;
                    // Climbs the Parent chain checking each element's Tag. It stops at the first
                    // Item, at a Page, or where the parent is not a FrameworkElement; null means
                    // no item was found.
                    while (traversingElement != null && !(traversingElement is Page))
                    {
                        Item retrievedItem = traversingElement.Tag as Item;
                        if (retrievedItem != null)
                        {
                            return retrievedItem;
                        }
                        traversingElement = traversingElement.Parent as FrameworkElement;
                    }

                    return null;
                }
            }
        }

        public TopicTag()
        {
            this.InitializeComponent();
        }

        private void AppBarButton_Click(object sender, RoutedEventArgs e)
        {
            // Item is recomputed on each access, so the walk can run more than once per click.
            if (this.Item != null && !string.IsNullOrEmpty(this.Item.TopicRemoteId))
            {
                App.NavigateToSectionPageIfNeeded(this.Item.TopicRemoteId, false);
            }
        }
    }
}
