/*
 * Chooses a data template for each feed item so that neighbouring items vary in layout, and keeps
 * each item's choice stable. SelectTemplateCore first handles the cover-stories cover item and
 * then returns any template remembered for the item's id. Otherwise it builds the item's criteria
 * mask, takes the first picker that matches, and asks it for a weighted random template that
 * excludes the previous pick and whatever is listed as incompatible with it. Remembered choices
 * live in a static map shared by all instances and emptied when the current user changes.
 */
using Fenvodex.Common;
using Fenvodex.Models;
using System;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace Fenvodex.Views.Items
{
    public class ItemTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Shared by every selector instance and keyed by item id. It stores a Template name rather
        /// than the DataTemplate object, and GetPreviouslySelectedTemplate turns that name back
        /// into the asking instance's own property.
        /// </summary>
        private static Dictionary<string, Template> selectedTemplates;

        private List<ItemTemplatePicker> templatePickers;
        private Dictionary<DataTemplate, HashSet<DataTemplate>> incompatibleTemplates;
        /// <summary>
        /// Template chosen by the previous call that reached a picker; it is not updated when a
        /// remembered or cover template is returned.
        /// </summary>
        private DataTemplate lastSelectedTemplate;

        public DataTemplate BlankTemplate { get; set; }
        public DataTemplate RecommendedItemTemplate { get; set; }
        public DataTemplate FullBleedBackgroundItemTemplate { get; set; }
        public DataTemplate FullScreenBleedBackgroundItemTemplate { get; set; }
        public DataTemplate HeadlineOnlyItemTemplate { get; set; }
        public DataTemplate InlineGroupHeaderItemTemplate { get; set; }
        public DataTemplate NotificationItemTemplate { get; set; }
        public DataTemplate SectionItemTemplate { get; set; }
        public DataTemplate StandardItemTemplate { get; set; }
        public DataTemplate StandardItemLargeImageTemplate { get; set; }
        public DataTemplate StatusItemTemplate { get; set; }
        public DataTemplate TextOnlyItemTemplate { get; set; }
        public DataTemplate TopicTagHeaderItemTemplate { get; set; }
        public DataTemplate CoverStoriesCoverItemTemplate { get; set; }

        /// <summary>
        /// Names of the templates that can be remembered. BlankTemplate and
        /// CoverStoriesCoverItemTemplate have no entry, so they are never stored in the map.
        /// </summary>
        private enum Template
        {
            FullBleedBackgroundItemTemplate,
            FullScreenBleedBackgroundItemTemplate,
            HeadlineOnlyItemTemplate,
            InlineGroupHeaderItemTemplate,
            NotificationItemTemplate,
            SectionItemTemplate,
            StandardItemTemplate,
            StandardItemLargeImageTemplate,
            StatusItemTemplate,
            TextOnlyItemTemplate,
            TopicTagHeaderItemTemplate,
            RecommendedItemTemplate
        }

        /// <summary>
        /// Runs once before the class is first used, so the user-change hook is attached once for
        /// all instances.
        /// </summary>
        static ItemTemplateSelector()
        {
            selectedTemplates = new Dictionary<string, Template>();
            User.Current.UserChanged += Current_UserChanged;
        }

        private static void Current_UserChanged(object sender, EventArgs e)
        {
            // Dropping all remembered choices lets a new user's items be laid out afresh.
            selectedTemplates.Clear();
        }

        protected override DataTemplate SelectTemplateCore(object data, DependencyObject container)
        {
            Item item = data as Item;
            if (item == null)
            {
                return null;
            }

            // hacky special case for cover stories
            Section containingSection = Section.Get(item.sectionID);
            // This check comes before the cache lookup, so the cover item always gets the cover
            // template; that result is neither remembered nor recorded as the last pick.
            if (containingSection != null && containingSection.IsCoverStories && containingSection.CoverStoriesCoverItem == item)
            {
                return this.CoverStoriesCoverItemTemplate;
            }

            // Items without an id never hit the cache, since the lookup needs a non-empty id.
            if (this.GetPreviouslySelectedTemplate(item.id) != null)
            {
                return this.GetPreviouslySelectedTemplate(item.id);
            }

            if (this.templatePickers == null)
            {
                // Built lazily on the first call that gets this far, then reused for every later
                // item.
                this.templatePickers = ItemTemplates.GetTemplatePickers(this);
                this.incompatibleTemplates = ItemTemplates.GetIncompatibleTemplates(this);
            }

            long criteria = ItemTemplatePicker.GetCriteriaForItem(item);

            ItemTemplatePicker templatePicker = null;
            // The first matching picker in list order wins, so more specific pickers must come
            // before broader ones.
            foreach (ItemTemplatePicker candidatePicker in this.templatePickers)
            {
                if (candidatePicker.ItemMatchesCriteria(criteria))
                {
                    templatePicker = candidatePicker;
                    break;
                }
            }

            DataTemplate selectedTemplate = null;

            if (templatePicker != null)
            {
                // Before any pick, or after a call that chose nothing, the full-bleed template is
                // treated as the previous one, so it is avoided.
                if (this.lastSelectedTemplate == null)
                {
                    this.lastSelectedTemplate = this.FullBleedBackgroundItemTemplate;
                }

                HashSet<DataTemplate> templatesToExclude = new HashSet<DataTemplate>();
                if (this.incompatibleTemplates.ContainsKey(this.lastSelectedTemplate))
                {
                    // Copied so that adding the previous template below does not change the shared
                    // incompatibility set.
                    templatesToExclude = new HashSet<DataTemplate>(this.incompatibleTemplates[this.lastSelectedTemplate]);
                }
                // The previous template is always excluded, so two adjacent items get the same
                // template only when the picker has nothing else and falls back to its full list.
                templatesToExclude.Add(this.lastSelectedTemplate);

                selectedTemplate = templatePicker.ChooseRandomWeightedTemplate(templatesToExclude);
            }

            // Items with no id get a fresh choice each time they are laid out.
            if (!string.IsNullOrEmpty(item.id))
            {
                this.SetPreviouslySelectedTemplate(item.id, selectedTemplate);
            }

            // Set even when null, which makes the next call fall back to the full-bleed default
            // above.
            this.lastSelectedTemplate = selectedTemplate;

            return selectedTemplate;
        }

        private DataTemplate GetPreviouslySelectedTemplate(string itemId)
        {
            DataTemplate template = null;

            // Returns null when nothing is remembered, and the caller treats null as no entry.
            if (!string.IsNullOrEmpty(itemId) && selectedTemplates.ContainsKey(itemId))
            {
                Template t = selectedTemplates[itemId];
                switch (t)
                {
                    case Template.FullBleedBackgroundItemTemplate:
                        template = this.FullBleedBackgroundItemTemplate;
                        break;
                    case Template.FullScreenBleedBackgroundItemTemplate:
                        template = this.FullScreenBleedBackgroundItemTemplate;
                        break;
                    case Template.HeadlineOnlyItemTemplate:
                        template = this.HeadlineOnlyItemTemplate;
                        break;
                    case Template.InlineGroupHeaderItemTemplate:
                        template = this.InlineGroupHeaderItemTemplate;
                        break;
                    case Template.NotificationItemTemplate:
                        template = this.NotificationItemTemplate;
                        break;
                    case Template.SectionItemTemplate:
                        template = this.SectionItemTemplate;
                        break;
                    case Template.StandardItemTemplate:
                        template = this.StandardItemTemplate;
                        break;
                    case Template.StandardItemLargeImageTemplate:
                        template = this.StandardItemLargeImageTemplate;
                        break;
                    case Template.StatusItemTemplate:
                        template = this.StatusItemTemplate;
                        break;
                    case Template.TextOnlyItemTemplate:
                        template = this.TextOnlyItemTemplate;
                        break;
                    case Template.TopicTagHeaderItemTemplate:
                        template = this.TopicTagHeaderItemTemplate;
                        break;
                    case Template.RecommendedItemTemplate:
                        template = this.RecommendedItemTemplate;
                        break;
                    default:
                        break;
                }
            }

            return template;
        }

        private void SetPreviouslySelectedTemplate(string itemId, DataTemplate template)
        {
            Template? tempTemplate = null;

            // Matched by reference in a fixed order. A template that is none of these, such as the
            // blank or cover one, leaves any existing entry unchanged.
            if (template == this.FullBleedBackgroundItemTemplate)
            {
                tempTemplate = Template.FullBleedBackgroundItemTemplate;
            }
            else if (template == this.FullScreenBleedBackgroundItemTemplate)
            {
                tempTemplate = Template.FullScreenBleedBackgroundItemTemplate;
            }
            else if (template == this.HeadlineOnlyItemTemplate)
            {
                tempTemplate = Template.HeadlineOnlyItemTemplate;
            }
            else if (template == this.InlineGroupHeaderItemTemplate)
            {
                tempTemplate = Template.InlineGroupHeaderItemTemplate;
            }
            else if (template == this.NotificationItemTemplate)
            {
                tempTemplate = Template.NotificationItemTemplate;
            }
            else if (template == this.SectionItemTemplate)
            {
                tempTemplate = Template.SectionItemTemplate;
            }
            else if (template == this.StandardItemTemplate)
            {
                tempTemplate = Template.StandardItemTemplate;
            }
            else if (template == this.StandardItemLargeImageTemplate)
            {
                tempTemplate = Template.StandardItemLargeImageTemplate;
            }
            else if (template == this.StatusItemTemplate)
            {
                tempTemplate = Template.StatusItemTemplate;
            }
            else if (template == this.TextOnlyItemTemplate)
            {
                tempTemplate = Template.TextOnlyItemTemplate;
            }
            else if (template == this.TopicTagHeaderItemTemplate)
            {
                tempTemplate = Template.TopicTagHeaderItemTemplate;
            }
            else if (template == this.RecommendedItemTemplate)
            {
                tempTemplate = Template.RecommendedItemTemplate;
            }

            if (tempTemplate != null)
            {
                // Overwrites any earlier choice for the same id.
                selectedTemplates[itemId] = (Template)tempTemplate;
            }
        }
    }
}
