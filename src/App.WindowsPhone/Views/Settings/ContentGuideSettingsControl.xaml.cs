/*
 * Fills the edition combo box with the content guide's editions when the control loads, preselects
 * one by priority, and from then on persists the user's choice. A change writes the edition's
 * language and locale to local settings, reloads the content guide, then reports the old and new
 * locale to usage tracking. The change handler is attached only after the initial selection, so
 * the preselection itself saves nothing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Fenvodex.Models;
using Fenvodex.Strings;
using Fenvodex.Utils;
using Fenvodex.Static;
using Fenvodex.Services;

namespace Fenvodex.Views.Settings
{
    public sealed partial class ContentGuideSettingsControl : SettingsDetailControl
    {
        public override string Title { get { return ClientStrings.Instance.Get("settings_content_guide_title"); } }

        public ContentGuideSettingsControl()
        {
            this.InitializeComponent();
            this.Loaded += ContentGuideSettingsControl_Loaded;
        }

        private void ContentGuideSettingsControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Clearing first removes items added by an earlier load.
            this.EditionComboBox.Items.Clear();
            IList<ContentGuideEdition> editions = Static.ContentGuide.Instance.Editions;
            // With no editions the combo box stays empty and no change handler is attached, so no
            // choice can be saved.
            if (editions == null || editions.Count == 0)
            {
                Logger.Warn("ContentGuideSettingsFlyout got null or empty editions.");
                return;
            }

            // Slots in priority order: 0 for the locale saved in settings, 1 for the edition
            // flagged current, 2 for the en_US edition. A later edition matching the same slot
            // replaces an earlier one.
            var indexedComboBoxItem = new ComboBoxItem[3];

            foreach (ContentGuideEdition edition in editions)
            {
                var item = new ComboBoxItem();

                item.Content = edition.displayName.ToString();
                item.Tag = edition;
                // string.Equals treats two nulls as equal, so an edition without a locale fills
                // slot 0 when the stored setting is also null.
                string locale = edition.locale != null ? edition.locale.ToString() : null;

                this.EditionComboBox.Items.Add(item);

                if (string.Equals(locale, LocalSettings.Instance.GetString(LocalSettingsKey.ContentGuideEditionLocale)))
                {
                    indexedComboBoxItem[0] = item;
                }
                if (edition.currentEdition != null)
                {
                    // currentEdition is nullable, and null counts as not current.
                    if (edition.currentEdition.Value)
                    {
                        indexedComboBoxItem[1] = item;
                    }
                }

                if (String.Equals(locale, "en_US"))
                {
                    indexedComboBoxItem[2] = item; // Fallback
                }
            }

            // The first non-null slot wins. For example, if the saved locale matches nothing,
            // edition B is flagged current and en_US exists, then slot 0 is empty and B is
            // selected over en_US.
            foreach (ComboBoxItem item in indexedComboBoxItem)
            {
                if (item != null)
                {
                    this.EditionComboBox.SelectedItem = item;
                    break;
                }
            }

            this.EditionComboBox.SelectionChanged += this.EditionComboBox_SelectionChanged;
        }
        private async void EditionComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Events that only remove a selection are ignored.
            if (e.AddedItems.Count > 0)
            {
                ComboBoxItem oldItem = e.RemovedItems.Count > 0 ? e.RemovedItems[0] as ComboBoxItem : null;
                ComboBoxItem newItem = e.AddedItems[0] as ComboBoxItem;
                if (newItem != null)
                {
                    ContentGuideEdition edition = null;
                    ContentGuideEdition oldEdition = null;
                    try
                    {
                        // edition is assigned before oldEdition. When there was no previous item,
                        // reading oldItem fails, the exception is logged, and the new edition is
                        // still saved.
                        edition = (ContentGuideEdition)newItem.Tag;
                        oldEdition = (ContentGuideEdition)oldItem.Tag;
                    }
                    catch (Exception ex)
                    {
                        Logger.Warn("Couldn't find selected content guide edition at {0}: {1}", newItem.Tag, ex);
                    }
                    if (edition != null)
                    {
                        LocalSettings.Instance.SetString(LocalSettingsKey.ContentGuideEditionLanguage, edition.language);
                        LocalSettings.Instance.SetString(LocalSettingsKey.ContentGuideEditionLocale, edition.locale);
                        // Both settings are written before the reload so the reload sees the new
                        // edition. The usage event then sends an empty string as the old locale
                        // when none was found.
                        await ContentGuide.Instance.Load();
                        await Services.Usage.Instance.EmitContentGuideEditionChange(oldEdition == null ? string.Empty : oldEdition.locale, edition.locale);
                    }
                }
            }
        }

    }
}
