/*
 * Decides which data templates an item may use and picks one of them at random by weight.
 * GetCriteriaForItem turns an item into a bit mask of ItemTemplateCriteria flags. A picker holds a
 * required mask, built up with AddRequiredCriteria, and a list of weighted templates added with
 * AddWeightedTemplate. A caller first tests a picker with ItemMatchesCriteria and then asks it for
 * a template with ChooseRandomWeightedTemplate, passing the templates to avoid.
 */
using Fenvodex.Models;
using System;
using System.Collections.Generic;
using Windows.UI.Xaml;

namespace Fenvodex.Views.Items
{
    public class ItemTemplatePicker
    {
        /// <summary>
        /// Bit mask of flags an item must all carry; it starts at 0, which every item matches.
        /// </summary>
        public long RequiredCriteria { get; private set; }

        /// <summary>
        /// Candidate templates with their relative weights; a template's chance is its weight over
        /// the sum of the weights in play. Duplicates are kept, so adding a template twice adds to
        /// its chance.
        /// </summary>
        public List<Tuple<DataTemplate, double>> WeightedTemplates { get; private set; }

        public ItemTemplatePicker()
        {
            this.WeightedTemplates = new List<Tuple<DataTemplate, double>>();
        }

        public void AddRequiredCriteria(long criteria)
        {
            // ORs the flags in, so calls accumulate and repeating a flag changes nothing.
            this.RequiredCriteria = this.RequiredCriteria | criteria;
        }

        public void AddWeightedTemplate(DataTemplate template, double weight = 1)
        {
            this.WeightedTemplates.Add(new Tuple<DataTemplate, double>(template, weight));
        }

        public bool ItemMatchesCriteria(long itemCriteria)
        {
            // Matches when every required bit is set in the item's mask, and extra item bits are
            // ignored. For example, a required TYPE_IMAGE|HAS_HEADLINE matches an image with a
            // headline and an excerpt, but not an image without a title.
            return (itemCriteria & this.RequiredCriteria) == this.RequiredCriteria;
        }

        public DataTemplate ChooseRandomWeightedTemplate(HashSet<DataTemplate> incompatibleTemplates)
        {
            DataTemplate selectedTemplate = null;

            // first pass: limit candidate templates by those that are compatible
            List<Tuple<DataTemplate, double>> candidateTemplates = this.WeightedTemplates.FindAll((t) =>
            {
                return !incompatibleTemplates.Contains(t.Item1);
            });

            // An empty candidate list yields null, which triggers the fallback below.
            selectedTemplate = this.ChooseRandomWeightedTemplateFromCandidates(candidateTemplates);

            // if there are no compatible templates, pick one that is at least less bad
            if (selectedTemplate == null)
            {
                // Falls back to the full list and ignores the exclusions; with no templates at all
                // the result stays null.
                selectedTemplate = this.ChooseRandomWeightedTemplateFromCandidates(this.WeightedTemplates);
            }

            return selectedTemplate;
        }

        private DataTemplate ChooseRandomWeightedTemplateFromCandidates(List<Tuple<DataTemplate, double>> candidates)
        {
            DataTemplate selectedTemplate = null;
            double rangeMax = this.TotalWeightForCandidates(candidates);
            Random rand = new Random();
            // Draws a point in [0, total) and walks the list subtracting weights; the template
            // whose weight carries the point to 0 or below wins. Example: weights A=1 and B=3 give
            // a total of 4. A draw of 0.5 gives 2; minus 1 leaves 1, minus 3 leaves -2, so B is
            // chosen. B wins for any point above 1, three times in four.
            double rangeValue = rand.NextDouble() * rangeMax;
            // For an empty list the loop never runs and the result stays null.
            foreach (var tuple in candidates)
            {
                rangeValue = rangeValue - tuple.Item2;
                // Using <= lets a point of exactly 0, as when all weights are 0, select the first
                // candidate.
                if (rangeValue <= 0)
                {
                    selectedTemplate = tuple.Item1;
                    break;
                }
            }
            return selectedTemplate;
        }

        /// <summary>
        /// A null item gives 0, which matches only a picker whose required mask is 0.
        /// </summary>
        public static long GetCriteriaForItem(Item item)
        {
            long criteria = 0;

            if (item == null)
            {
                return criteria;
            }

            // Exactly one type flag is set; unknown types, and a null type, fall to the default
            // and count as posts.
            switch (item.type)
            {
                case "image":
                    criteria = criteria | ItemTemplateCriteria.TYPE_IMAGE;
                    break;
                case "post":
                    criteria = criteria | ItemTemplateCriteria.TYPE_POST;
                    break;
                case "album":
                    criteria = criteria | ItemTemplateCriteria.TYPE_ALBUM;
                    break;
                case "video":
                    criteria = criteria | ItemTemplateCriteria.TYPE_VIDEO;
                    break;
                case "audio":
                    criteria = criteria | ItemTemplateCriteria.TYPE_AUDIO;
                    break;
                case "status":
                    criteria = criteria | ItemTemplateCriteria.TYPE_STATUS;
                    break;
                case "sectionCover":
                    criteria = criteria | ItemTemplateCriteria.TYPE_SECTION_COVER;
                    break;
                case "group":
                    criteria = criteria | ItemTemplateCriteria.TYPE_GROUP;
                    break;
                case "notification":
                    criteria = criteria | ItemTemplateCriteria.TYPE_NOTIFICATION;
                    break;
                case "topic":
                    criteria = criteria | ItemTemplateCriteria.TYPE_TOPIC;
                    break;
                case "folder":
                    criteria = criteria | ItemTemplateCriteria.TYPE_FORDER;
                    break;
                case "section":
                    criteria = criteria | ItemTemplateCriteria.TYPE_SECTION;
                    break;
                default:
                    criteria = criteria | ItemTemplateCriteria.TYPE_POST;
                    break;
            }

            // Any non-null title, even an empty one, counts as a headline.
            if (item.title != null)
            {
                criteria = criteria | ItemTemplateCriteria.HAS_HEADLINE;
            }

            if (item.DisplayImage != null && item.DisplayImage.DisplayUri != null)
            {
                criteria = criteria | ItemTemplateCriteria.HAS_IMAGE;
                // Ratios above 1.2 mark landscape and ratios below 0.8 mark portrait; values from
                // 0.8 to 1.2, such as 1.0, set neither flag.
                if (item.DisplayImage.AspectRatio != Double.NaN && item.DisplayImage.AspectRatio > 1.2)
                {
                    criteria = criteria | ItemTemplateCriteria.IMAGE_LANDSCAPE;
                }
                else if (item.DisplayImage.AspectRatio != Double.NaN && item.DisplayImage.AspectRatio < 0.8)
                {
                    criteria = criteria | ItemTemplateCriteria.IMAGE_PORTRAIT;
                }
            }

            string cleanedExcerpt = item.CleanedExcerptText;
            // An excerpt needs at least 25 characters of cleaned text; a 24-character excerpt sets
            // no flag.
            if (cleanedExcerpt != null && cleanedExcerpt.Length >= 25)
            {
                criteria = criteria | ItemTemplateCriteria.HAS_EXCERPT;
            }

            return criteria;
        }

        /// <summary>
        /// Plain sum of the weights, which is 0 for an empty list.
        /// </summary>
        private double TotalWeightForCandidates(List<Tuple<DataTemplate, double>> candidates)
        {
            double totalWeight = 0.0;
            foreach (var item in candidates)
            {
                totalWeight = totalWeight + item.Item2;
            }
            return totalWeight;
        }
    }
}
