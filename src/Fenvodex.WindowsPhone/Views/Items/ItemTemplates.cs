/*
 * Builds the rules that decide which DataTemplate lays out each feed item, using templates read
 * from a given ItemTemplateSelector. GetTemplatePickers returns an ordered list of pickers, each
 * pairing required ItemTemplateCriteria flags with one or more weighted candidate templates. The
 * list ends with a catch-all that requires nothing and offers the blank template.
 * GetIncompatibleTemplates returns a table of templates that should not be combined, taken from
 * the same selector's properties.
 */
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Fenvodex.Views.Items
{
    public class ItemTemplates
    {
        // Certain ItemTemplates DataTemplate options result in a particularly bad experience when used
        // with certain other DataTemplate templates. This table maps a DataTemplate to the set of
        // DataTemplates it should not be combined with.
        public static Dictionary<DataTemplate, HashSet<DataTemplate>> GetIncompatibleTemplates(ItemTemplateSelector templates)
        {
            // Every template in the set becomes a key mapping to the same HashSet instance. Each
            // of the three is therefore listed as incompatible with the other two and with itself,
            // and a change to one entry's set shows in all of them.
            Dictionary<DataTemplate, HashSet<DataTemplate>> dict = new Dictionary<DataTemplate, HashSet<DataTemplate>>();
            HashSet<DataTemplate> badTitleTemplates = new HashSet<DataTemplate>();
            badTitleTemplates.Add(templates.FullBleedBackgroundItemTemplate);
            badTitleTemplates.Add(templates.FullScreenBleedBackgroundItemTemplate);
            badTitleTemplates.Add(templates.StandardItemLargeImageTemplate);
            // The HashSet has already merged duplicates, so dict.Add never sees the same key twice
            // even if two selector properties return one template. A null template property would
            // still make dict.Add throw.
            foreach (DataTemplate template in badTitleTemplates)
            {
                dict.Add(template, badTitleTemplates);
            }
            return dict;
        }

        // Maps matching attributes to a required DataTemplate.
        public static List<ItemTemplatePicker> GetTemplatePickers(ItemTemplateSelector templates)
        {
            // Pickers are returned in the order they are added. Within posts, entries run from the
            // most required flags to the fewest, so an item often meets the requirements of
            // several entries.
            List<ItemTemplatePicker> ItemTemplatePickers = new List<ItemTemplatePicker>();

            ItemTemplatePicker itemTemplatePicker;

            // The group, section and notification entries each require only their type flag and
            // offer a single template.
            itemTemplatePicker = new ItemTemplatePicker();
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.TYPE_GROUP);
            itemTemplatePicker.AddWeightedTemplate(templates.InlineGroupHeaderItemTemplate);
            ItemTemplatePickers.Add(itemTemplatePicker);

            itemTemplatePicker = new ItemTemplatePicker();
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.TYPE_SECTION);
            itemTemplatePicker.AddWeightedTemplate(templates.SectionItemTemplate);
            ItemTemplatePickers.Add(itemTemplatePicker);

            itemTemplatePicker = new ItemTemplatePicker();
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.TYPE_NOTIFICATION);
            itemTemplatePicker.AddWeightedTemplate(templates.NotificationItemTemplate);
            ItemTemplatePickers.Add(itemTemplatePicker);


            // POST ----------------------------------


            // FULLY COMPLETE POST
            itemTemplatePicker = new ItemTemplatePicker();
            // The strictest post entry requires five flags. The two full-bleed layouts get
            // explicit weights of 3 and 2, and the other three use the weight of the call without
            // a number.
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.TYPE_POST);
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.HAS_IMAGE);
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.HAS_HEADLINE);
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.HAS_EXCERPT);
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.IMAGE_PORTRAIT);
            itemTemplatePicker.AddWeightedTemplate(templates.StandardItemTemplate);
            itemTemplatePicker.AddWeightedTemplate(templates.StandardItemLargeImageTemplate);
            itemTemplatePicker.AddWeightedTemplate(templates.TextOnlyItemTemplate);
            itemTemplatePicker.AddWeightedTemplate(templates.FullBleedBackgroundItemTemplate, 3);
            itemTemplatePicker.AddWeightedTemplate(templates.FullScreenBleedBackgroundItemTemplate, 2);
            ItemTemplatePickers.Add(itemTemplatePicker);

            // FULLY COMPLETE POST & LANDSCAPE
            itemTemplatePicker = new ItemTemplatePicker();
            // Despite its label, this entry has no IMAGE_LANDSCAPE requirement. It is the previous
            // entry without IMAGE_PORTRAIT, so a portrait post meets both. The weights swing
            // toward standard layouts: Standard 3, LargeImage and TextOnly 2, FullScreenBleed down
            // to 0.7.
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.TYPE_POST);
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.HAS_IMAGE);
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.HAS_HEADLINE);
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.HAS_EXCERPT);
            itemTemplatePicker.AddWeightedTemplate(templates.StandardItemTemplate, 3);
            itemTemplatePicker.AddWeightedTemplate(templates.StandardItemLargeImageTemplate, 2);
            itemTemplatePicker.AddWeightedTemplate(templates.TextOnlyItemTemplate, 2);
            itemTemplatePicker.AddWeightedTemplate(templates.FullBleedBackgroundItemTemplate);
            itemTemplatePicker.AddWeightedTemplate(templates.FullScreenBleedBackgroundItemTemplate, 0.7);
            ItemTemplatePickers.Add(itemTemplatePicker);

            // FULLY COMPLETE POST WITH NO IMAGE
            itemTemplatePicker = new ItemTemplatePicker();
            // No HAS_IMAGE requirement, so posts with an image also meet this entry. It offers
            // only the text layout.
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.TYPE_POST);
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.HAS_HEADLINE);
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.HAS_EXCERPT);
            itemTemplatePicker.AddWeightedTemplate(templates.TextOnlyItemTemplate);
            ItemTemplatePickers.Add(itemTemplatePicker);

            // COMPLETE POST & PORTRAIT
            itemTemplatePicker = new ItemTemplatePicker();
            // The COMPLETE entries drop the HAS_EXCERPT requirement and the TextOnly template.
            // They keep the same portrait and landscape weight split as the FULLY COMPLETE pair.
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.TYPE_POST);
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.HAS_IMAGE);
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.HAS_HEADLINE);
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.IMAGE_PORTRAIT);
            itemTemplatePicker.AddWeightedTemplate(templates.StandardItemTemplate);
            itemTemplatePicker.AddWeightedTemplate(templates.StandardItemLargeImageTemplate);
            itemTemplatePicker.AddWeightedTemplate(templates.FullBleedBackgroundItemTemplate, 3);
            itemTemplatePicker.AddWeightedTemplate(templates.FullScreenBleedBackgroundItemTemplate, 2);
            ItemTemplatePickers.Add(itemTemplatePicker);

            // COMPLETE POST & LANDSCAPE
            itemTemplatePicker = new ItemTemplatePicker();
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.TYPE_POST);
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.HAS_IMAGE);
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.HAS_HEADLINE);
            itemTemplatePicker.AddWeightedTemplate(templates.StandardItemTemplate, 3);
            itemTemplatePicker.AddWeightedTemplate(templates.StandardItemLargeImageTemplate, 2);
            itemTemplatePicker.AddWeightedTemplate(templates.FullBleedBackgroundItemTemplate);
            itemTemplatePicker.AddWeightedTemplate(templates.FullScreenBleedBackgroundItemTemplate, 0.7);
            ItemTemplatePickers.Add(itemTemplatePicker);

            // HEADLINE ONLY
            itemTemplatePicker = new ItemTemplatePicker();
            // Requires only the two flags that every earlier post entry also requires, making it
            // the loosest post entry.
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.TYPE_POST);
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.HAS_HEADLINE);
            itemTemplatePicker.AddWeightedTemplate(templates.HeadlineOnlyItemTemplate);
            ItemTemplatePickers.Add(itemTemplatePicker);


            // IMAGE -------------------------------

            // ONE IMAGE
            itemTemplatePicker = new ItemTemplatePicker();
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.TYPE_IMAGE);
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.HAS_IMAGE);
            // Standard layout weighted 3 against full-bleed at the weight of the call without a
            // number.
            itemTemplatePicker.AddWeightedTemplate(templates.StandardItemTemplate, 3);
            itemTemplatePicker.AddWeightedTemplate(templates.FullBleedBackgroundItemTemplate);
            ItemTemplatePickers.Add(itemTemplatePicker);


            // VIDEO -------------------------------

            itemTemplatePicker = new ItemTemplatePicker();
            // Unlike the image entry, this one requires no HAS_IMAGE flag, only the type.
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.TYPE_VIDEO);
            itemTemplatePicker.AddWeightedTemplate(templates.StandardItemTemplate, 3);
            itemTemplatePicker.AddWeightedTemplate(templates.FullBleedBackgroundItemTemplate);
            ItemTemplatePickers.Add(itemTemplatePicker);


            // STATUS -------------------------------

            itemTemplatePicker = new ItemTemplatePicker();
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.TYPE_STATUS);
            // StatusItemTemplate is the only candidate in this entry.
            itemTemplatePicker.AddWeightedTemplate(templates.StatusItemTemplate, 3);
            ItemTemplatePickers.Add(itemTemplatePicker);

            itemTemplatePicker = new ItemTemplatePicker();
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.TYPE_TOPIC);
            itemTemplatePicker.AddWeightedTemplate(templates.TopicTagHeaderItemTemplate);
            ItemTemplatePickers.Add(itemTemplatePicker);


            // FOR YOU LIST
            itemTemplatePicker = new ItemTemplatePicker();
            itemTemplatePicker.AddRequiredCriteria(ItemTemplateCriteria.TYPE_FORDER);
            itemTemplatePicker.AddWeightedTemplate(templates.RecommendedItemTemplate);
            ItemTemplatePickers.Add(itemTemplatePicker);


            // DEFAULT -------------------

            // DEFAULT
            itemTemplatePicker = new ItemTemplatePicker();
            // No AddRequiredCriteria call, so this entry requires nothing. It is added last, after
            // every entry that does require flags.
            itemTemplatePicker.AddWeightedTemplate(templates.BlankTemplate);
            ItemTemplatePickers.Add(itemTemplatePicker);

            return ItemTemplatePickers;
        }
    }
}
