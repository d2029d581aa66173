/*
 * Provides the comment, flip, like and share buttons for one Item and reports taps to the page
 * that hosts the control. The item comes from the Item property, which reads the DataContext or
 * searches up the visual parents for it. LikeButton's checked state is bound on Loaded and again
 * on every DataContext change. The comment, flip and share taps raise events that carry the item,
 * or show an error dialog when no item can be found. A like tap goes to ItemHelper.
 */
using Fenvodex.Models;
using Fenvodex.Strings;
using System;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Fenvodex.Device;
using Windows.UI.Popups;

namespace Fenvodex.Views.Items
{
    public sealed partial class ActionButtons : UserControl
    {
        /// <summary>
        /// These are raised only after an item has been found, and only when a handler is attached;
        /// with no subscriber a tap does nothing.
        /// </summary>
        public event EventHandler<ItemActionEventArgs> ItemCommented;
        public event EventHandler<ItemActionEventArgs> ItemFlipped;
        public event EventHandler<ItemActionEventArgs> ItemShared;

        public ActionButtons()
        {
            this.InitializeComponent();
            this.Loaded += ActionButtons_Loaded;
            // Both handlers set the same like binding, so the button reflects the item whichever
            // event comes first with an item available.
            this.DataContextChanged += ActionButtons_DataContextChanged;
        }

        #region Data model

        /// <summary>
        /// Returns the DataContext when it is an Item; otherwise it walks up Parent, starting with
        /// this control, and returns the first Tag that is an Item. It stops at the first Page,
        /// whose Tag is not checked. For example, if the DataContext is something else and a parent
        /// Grid's Tag holds an Item, that Item is returned. When nothing matches it returns null.
        /// </summary>
        public Item Item
        {
            get
            {
                if (base.DataContext is Item)
                {
                    return base.DataContext as Item;
                }
                var element = (FrameworkElement)this;
                while (element != null && !(element is Page))
                {
                    if (element.Tag is Item)
                    {
                        return (Item)element.Tag;
                    }
                    element = element.Parent as FrameworkElement;
                }
                return null;
            }
        }

        #endregion

        private void ActionButtons_DataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            if (Item != null)
            {
                // Bind for updates from flip/unflip
                var binding = new Binding
                {
                    Mode = BindingMode.OneWay,
                    Source = Item.IsLikedByUser
                };
                // OneWay means a tap on the button is not written back through this binding, and
                // each call replaces whatever binding was set before.
                LikeButton.SetBinding(ToggleButton.IsCheckedProperty, binding);
            }   
        }

        #region Event handlers

        private void ActionButtons_Loaded(object sender, RoutedEventArgs e)
        {
            if (Item != null)
            {
                // Bind for updates from flip/unflip
                var binding = new Binding
                {
                    Mode = BindingMode.OneWay,
                    Source = Item.IsLikedByUser
                };
                LikeButton.SetBinding(ToggleButton.IsCheckedProperty, binding);
            }   
        }

        /// <summary>
        /// The comment, flip and share handlers use this dialog when Item resolves to null.
        /// </summary>
        private void ShowNoItemDialog()
        {
            var dialog = new MessageDialog(ClientStrings.Instance.Get("error_item_detail_fetch_fail"));
            dialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("ok_button")));
            DialogManager.Show(dialog, false);
        }

        private void CommentsButton_Click(object sender, RoutedEventArgs e)
        {
            if (Item == null)
            {
                this.ShowNoItemDialog();
                return;
            }

            if (ItemCommented != null)
            {
                ItemCommented(this, new ItemActionEventArgs(Item));
            }
        }

        private void FlipButton_Click(object sender, RoutedEventArgs e)
        {
            if (Item == null)
            {
                this.ShowNoItemDialog();
                return;
            }

            if (ItemFlipped != null)
            {
                ItemFlipped(this, new ItemActionEventArgs(Item));
            }
        }

        private void LikeButton_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the other handlers, this one has no null check here; the item and the tapped
            // button go straight to ItemHelper.LikeButtonClick.
            ItemHelper.LikeButtonClick(this.Item, sender);
        }

        private void ShareButton_Click(object sender, RoutedEventArgs e)
        {
            if (Item == null)
            {
                this.ShowNoItemDialog();
                return;
            }

            if (ItemShared != null)
            {
                ItemShared(this, new ItemActionEventArgs(Item));
            }
        }

        #endregion
    }

    /// <summary>
    /// Carries the item a button acted on; the private setter fixes it once the object is
    /// constructed.
    /// </summary>
    public class ItemActionEventArgs : EventArgs
    {
        public Item Item { get; private set; }

        public ItemActionEventArgs(Item item)
        {
            this.Item = item;
        }
    }
}
