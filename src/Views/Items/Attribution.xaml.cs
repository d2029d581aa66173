/*
 * Shows who an item came from: an avatar, a source name, a referral or "from" line, the attributed
 * text, a date and a service glyph. The item comes from the DataContext or, failing that, from the
 * Tag of the nearest ancestor below a Page. Each property rebuilds its string from that item when
 * read, and UpdateUIFromDataContext pushes the values into the named elements. Updates start with
 * the Loaded event, which does the first one; data-context changes arriving earlier are ignored.
 * Releasing the pointer on the avatar opens the author's section when an ID can be found.
 */
using Fenvodex.Controls;
using Fenvodex.Extensions;
using Fenvodex.Models;
using Fenvodex.Strings;
using Fenvodex.Utils;
using System;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace Fenvodex.Views.Items
{
    public sealed partial class Attribution : UserControl
    {
        #region Loading

        /// <summary>
        /// Set on the first Loaded and never cleared; it keeps DataContextChanged from refreshing
        /// before the control has loaded.
        /// </summary>
        private bool IsLoaded = false;

        public Attribution()
        {
            this.InitializeComponent();
            this.Loaded += Attribution_Loaded;
            this.DataContextChanged += Attribution_DataContextChanged;
        }

        private void Attribution_Loaded(object sender, RoutedEventArgs e)
        {
            this.IsLoaded = true;
            this.UpdateUIFromDataContext();
        }

        private void Attribution_DataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            // Changes before Loaded are dropped because Attribution_Loaded reads whatever context
            // is current at that point.
            if (!this.IsLoaded) return;
            this.UpdateUIFromDataContext();
        }

        #endregion

        #region Data and control bindings

        #region Data model

        /// <summary>
        /// Resolved again on every read, so each property access may repeat the ancestor walk; it
        /// returns null when no item is found.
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
                // The walk starts with this control's own Tag and stops at the first Page or a
                // missing parent, so tags above the page are never read.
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

        public string AvatarUrl
        {
            get
            {
                if (this.Item != null && this.Item.AttributionItem != null && this.Item.AttributionItem.authorImage != null)
                {
                    return this.Item.AttributionItem.authorImage.DisplayUrl;
                }
                return null;
            }
        }

        public string TopLine
        {
            get
            {
                return this.Item != null ? this.Item.AttributionSourceDisplayName : null;
            }
        }

        public string BottomLine
        {
            get
            {
                if (this.Item == null)
                {
                    return null;
                }

                // A referrer counts only if it has a title and is not the section the item already
                // sits in. The original flip section counts only under the same two checks, with
                // service "fenvodex", and when nobody flipped the item or the flipper is not that
                // section's author.
                var hasReferrer = this.Item.referredSection != null && !string.IsNullOrEmpty(this.Item.referredSection.title) && !string.Equals(this.Item.sectionID, this.Item.referredSection.remoteid);
                var isFromFenvodex = this.Item.originalFlipSection != null && !string.IsNullOrEmpty(this.Item.originalFlipSection.title) &&
                    !string.Equals(this.Item.sectionID, this.Item.originalFlipSection.remoteid) && string.Equals(this.Item.originalFlipSection.service, "fenvodex") &&
                    (this.Item.flippedByItem == null || !string.Equals(this.Item.flippedByItem.authorID, this.Item.originalFlipSection.authorID));

                string line = null;
                // For example, with referrer "Tech" and origin "Daily Picks" this gives "Tech from
                // Daily Picks", using the localized word for "from". A referrer alone gives
                // "Tech", an origin alone gives "from Daily Picks", and neither gives null.
                if (hasReferrer && isFromFenvodex)
                {
                    line = string.Format("{0} {1} {2}", this.Item.referredSection.title, ClientStrings.Instance.Get("from"), this.Item.originalFlipSection.title);
                }
                else if (hasReferrer)
                {
                    line = this.Item.referredSection.title;
                }
                else if (isFromFenvodex)
                {
                    line = string.Format("{0} {1}", ClientStrings.Instance.Get("from"), this.Item.originalFlipSection.title);
                }

                return line;
            }
        }

        public string Text
        {
            get
            {
                string text = null;

                // Items whose type is "status" never show attribution text.
                if (this.Item != null && this.Item.AttributionItem != null && !string.Equals(this.Item.type, "status"))
                {
                    text = this.Item.AttributionItem.text;
                }

                if (!string.IsNullOrEmpty(text))
                {
                    // Line breaks become single spaces so the text reads as one run.
                    text = text.StripNewLines(" ");
                }

                return text;
            }
        }

        public string Date
        {
            get
            {
                return this.Item != null && this.Item.AttributionItem != null ? this.Item.AttributionItem.DisplayDate : null;
            }
        }

        public string ServiceIconGlyph
        {
            get
            {
                return this.Item != null && this.Item.AttributionItem != null ? this.Item.AttributionItem.ServiceIconGlyph : null;
            }
        }

        #endregion

        private void UpdateUIFromDataContext()
        {
            var avatarUri = ConvertUtils.UriFromString(this.AvatarUrl);
            // The avatar is collapsed whenever no URI can be built from AvatarUrl, including when
            // there is no author image.
            if (avatarUri == null)
            {
                this.AvatarImage.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.AvatarImage.SourceUri = avatarUri;
                this.AvatarImage.Visibility = Visibility.Visible;
            }

            // Null values are passed straight to SetTextAndVisibility for every text block, so
            // absent fields are handled there.
            bool isLoaded = this.TopLineTextBlock != null;
            if (isLoaded)
            {
                this.TopLineTextBlock.SetTextAndVisibility(this.TopLine);
                this.BottomLineTextBlock.SetTextAndVisibility(this.BottomLine);
                this.TextTextBlock.SetTextAndVisibility(this.Text);
                this.ServiceIconTextBlock.SetTextAndVisibility(this.ServiceIconGlyph);
                this.DateTextBlock.SetTextAndVisibility(this.Date);
            }
        }

        #endregion

        #region Event handlers

        private void Avatar_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            if (this.Item != null && this.Item.AttributionItem != null)
            {
                // An explicit author section ID wins; otherwise the ID comes from the item's
                // author section link, if one resolves.
                var sectionID = this.Item.AttributionItem.authorSectionID;
                if (string.IsNullOrEmpty(sectionID))
                {
                    var sectionLink = this.Item.AttributionItem.ResolveSectionLink(SectionLink.Type.Author);
                    if (sectionLink != null)
                    {
                        sectionID = sectionLink.remoteid;
                    }
                }

                if (!string.IsNullOrEmpty(sectionID))
                {
                    // The event is marked handled only when navigation happens, so a release
                    // without a section ID keeps routing to parent elements.
                    e.Handled = true;
                    App.NavigateToSectionPageIfNeeded(sectionID, false);
                }
            }
        }

        #endregion
    }
}
