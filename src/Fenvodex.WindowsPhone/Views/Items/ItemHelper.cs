/*
 * Static helpers that item views call when the user taps a post or one of its buttons.
 * LaunchItemDetail picks a destination from the item's type string and, for detail pages, records
 * a usage event and a rating-prompt view. GetShareContent fills a system share request from the
 * item's URL and text. The button handlers pass the item on to page navigation or to shared
 * singletons such as the flip flyout, the system share UI and the content reporter. The button
 * handlers do nothing for a null item, while LaunchItemDetail shows an error dialog for one.
 */
using Fenvodex.Data;
using Fenvodex.Device;
using Fenvodex.Models;
using Fenvodex.Services;
using Fenvodex.Strings;
using Fenvodex.Utils;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;
using Windows.UI.Popups;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.Web.Http;

namespace Fenvodex.Views.Items
{
    class ItemHelper
    {
        // Handles a tap on a post, for example by navigating to a FlipmagPage or opening in the browser.
        public static async Task LaunchItemDetail(Item item)
        {
            Uri uri;
            // success stays false only when the item is null or, in the fallback branch, when
            // sourceURL does not parse. The group and section branches set it even if no link or
            // remoteid is found, so those taps silently do nothing instead of showing the error.
            bool success = false;
            if (item != null)
            {
                // Group and section are checked before CanDisplayInFlipmag, so those types never
                // reach the flipmag test even if it would accept them.
                if (item.type == "group")
                {
                    success = true;
                    var sectionLink = item.ResolveSectionLink(SectionLink.Type.Link);
                    if (sectionLink != null && !string.IsNullOrEmpty(sectionLink.remoteid))
                    {
                        App.NavigateToSectionPageIfNeeded(sectionLink.remoteid);
                    }
                }
                else if (item.type == "section")
                {
                    success = true;
                    if (item.section != null && !string.IsNullOrEmpty(item.section.remoteid))
                    {
                        App.NavigateToSectionPageIfNeeded(item.section.remoteid);
                    }
                }
                else if (FlipmagPage.CanDisplayInFlipmag(item))
                {
                    success = true;
                    App.NavigateToPageIfNeeded(typeof(FlipmagPage), DetailPage.ItemToNavigationParameter(item));
                    // Usage and the rating prompt are recorded only for the flipmag, image/album
                    // and status pages. The group, section and notification branches record
                    // neither, and the browser fallback records usage only.
                    await Usage.Instance.EmitItemEnter(item, "section");
                    RatingPrompt.RecordDetailView();
                }
                else if (string.Equals(item.type, "image") || string.Equals(item.type, "album"))
                {
                    success = true;
                    App.NavigateToPageIfNeeded(typeof(ImagePage), DetailPage.ItemToNavigationParameter(item));
                    await Usage.Instance.EmitItemEnter(item, "section");
                    RatingPrompt.RecordDetailView();
                }
                else if (string.Equals(item.type, "notification"))
                {
                    success = true;
                    if (item.referredByItems != null && item.referredByItems.Count > 0)
                    {
                        if (item.Commentary != null)
                        {
                            // An empty commentary list is replaced with null, so the item then
                            // carries either null or a non-empty list.
                            if (item.Commentary.commentary == null || item.Commentary.commentary.Count == 0)
                            {
                                item.Commentary = null;
                            }
                        }
                        // Opens comments for the notification's AttributionItem rather than for
                        // the notification itself.
                        App.NavigateToPageIfNeeded(typeof(CommentsPage), DetailPage.ItemToNavigationParameter(item.AttributionItem));
                    }
                    else if (item.sectionLinks != null && item.sectionLinks.Count > 0)
                    {
                        // Only the first section link is used when the notification refers to no
                        // items.
                        App.NavigateToSectionPageIfNeeded(item.sectionLinks[0].remoteid);
                    }
                }
                else if (string.Equals(item.type, "status"))
                {
                    success = true;
                    App.NavigateToPageIfNeeded(typeof(CommentsPage), DetailPage.ItemToNavigationParameter(item));
                    await Usage.Instance.EmitItemEnter(item, "section");
                    RatingPrompt.RecordDetailView();
                }
                else
                {
                    // Fallback for any other type: sourceURL is handed to the system launcher.
                    // success reflects only whether the URL parsed, not the launch result, and
                    // usage is emitted even when the URI is null.
                    uri = ConvertUtils.UriFromString(item.sourceURL);
                    if (uri != null)
                    {
                        success = true;
                        await Windows.System.Launcher.LaunchUriAsync(uri);
                    }
                    await Usage.Instance.EmitItemEnter(item, "section");
                }
            }

            if (!success)
            {
                var dialog = new MessageDialog(ClientStrings.Instance.Get("error_item_detail_fetch_fail"));
                dialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("ok_button")));
                DialogManager.Show(dialog);
            }
        }

        // Populates the specified DataRequest with the Title, Link and Text of the specified item
        public static bool GetShareContent(Item item, DataRequest request)
        {
            // The request is left untouched and false is returned when the item is null or its
            // sourceURL does not parse, because a web link is required. Title falls back from
            // title to text to the empty string, and the description falls back from text to
            // CleanedExcerptText. For example, title null and text "Hi" gives title "Hi" and
            // description "Hi".
            if (item != null)
            {
                var url = ConvertUtils.UriFromString(item.sourceURL);
                var title = item.title ?? item.text ?? string.Empty;
                var text = item.text ?? item.CleanedExcerptText ?? string.Empty;
                if (url != null)
                {
                    DataPackage requestData = request.Data;
                    requestData.Properties.Title = title;
                    requestData.Properties.Description = text;
                    requestData.SetWebLink(url);
                    return true;
                }
            }
            return false;
        }

        // Event handler for when the user taps the "flip" button
        public static void FlipButtonClick(Item item, Canvas canvas)
        {
            if (item != null)
            {
                // The flyout is attached to the canvas first and only then filled with this item.
                PhoneFlipFlyout.Instance.ExpandOnParent(canvas);
                PhoneFlipFlyout.Instance.Update(item);
            }
        }

        // Event handler for when the user taps the "share" button
        public static void ShareButtonClick(Item item)
        {
            if (item != null)
            {
                Device.SystemShare.ShowShareUI();
            }
        }

        // Event handler for when the user taps the "like" button
        public static async void LikeButtonClick(Item item, object sender)
        {
            if (item != null)
            {
                // The like needs a connected account for the item's attribution service. When the
                // service is named but the user has none, the button is reset and a login prompt
                // is shown instead of liking.
                Service service = User.Current.FindService(item.AttributionItem.SocialService);
                if (service == null && !string.IsNullOrEmpty(item.AttributionItem.SocialService))
                {
                    // The toggle button has already flipped its IsChecked on click, so it is set
                    // back to the item's real liked state. sender must be an AppBarToggleButton,
                    // or the cast yields null here and at the ToggleLike call.
                    AppBarToggleButton appBarButton = sender as AppBarToggleButton;
                    appBarButton.IsChecked = item.IsLikedByUser;
                    var message = string.Format(ClientStrings.Instance.Get("login_alert_like_item_msg_format"),
                                                Service.DisplayNameForService(item.AttributionItem.SocialService));
                    var dialog = new MessageDialog(message, ClientStrings.Instance.Get("login_alert_title"));
                    dialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("cancel_button")));
                    dialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("login_button"),
                        (Windows.UI.Popups.IUICommand IUICommand) => {
                            // The login command opens ServiceLoginPage with the service name and
                            // type "connect". The like itself is not retried here.
                            var parameters = new Dictionary<string, string>();
                            parameters["service"] =  item.AttributionItem.SocialService;
                            parameters["type"] = "connect";
                            App.NavigateToPageIfNeeded(typeof(ServiceLoginPage), parameters);
                        }));
                    DialogManager.Show(dialog);
                    return;
                }
                // Reached when a connected service is found or the item names no service. The
                // button's new checked state is passed, so checked means like and unchecked means
                // unlike.
                await item.ToggleLike((sender as AppBarToggleButton).IsChecked.Value);
            }
        }

        // Event handler for when the user taps the "comments" button
        public static void CommentsButtonClick(Item item)
        {
            if (item != null)
            {
                App.NavigateToPageIfNeeded(typeof(CommentsPage), DetailPage.ItemToNavigationParameter(item));
            }
        }

        // Event handler for when the user taps the "report as inappropriate" button
        public static void AppBarReportClick(Models.Item item)
        {
            if (item != null)
            {
                InappropriateContentReporter.Instance.ReportItem(item);
            }
        }
    }
}
