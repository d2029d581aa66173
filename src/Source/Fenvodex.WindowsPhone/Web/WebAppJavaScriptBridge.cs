/*
 * Handles two requests from the web page's script: showing a native popup menu, and unpinning a
 * secondary Start tile. Both answer through ScriptNotifyRespond, using the response id taken from
 * the arguments. Anchor positions default to the centre of the page when the script omits them.
 * The menu answers with the chosen item's id or null, and unpinning answers with true or false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using Windows.Data.Json;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.Storage.Streams;
using Windows.UI.Popups;
using Windows.UI.StartScreen;
using Windows.UI.Xaml;
using Fenvodex.Extensions;
using Fenvodex.Utils;

namespace Fenvodex.Web
{
    public partial class WebAppJavaScriptBridge : JavaScriptBridge
    {
        /// <summary>
        /// Builds a PopupMenu from the items array and answers the script. A chosen item is
        /// answered from its command callback, not after ShowForSelectionAsync returns.
        /// </summary>
        private async Task ShowPopupMenuAsync(Dictionary<string, object> args)
        {
            // Values are unboxed straight to double, so they must arrive boxed as double or the
            // cast throws. On a page 400 wide with no X given, touchX is 200.
            var touchX = args.ContainsKey(kScriptingShowPopupMenuPositionX) ? (double)args[kScriptingShowPopupMenuPositionX] : webViewPage.ActualWidth / 2;
            var touchY = args.ContainsKey(kScriptingShowPopupMenuPositionY) ? (double)args[kScriptingShowPopupMenuPositionY] : webViewPage.ActualHeight / 2;
            // A default of 1x1 makes the anchor rectangle a point at the touch position.
            var width = args.ContainsKey(kScriptingShowPopupMenuPositionWidth) ? (double)args[kScriptingShowPopupMenuPositionWidth] : 1;
            var height = args.ContainsKey(kScriptingShowPopupMenuPositionHeight) ? (double)args[kScriptingShowPopupMenuPositionHeight] : 1;
            var items = args.ContainsKey(kScriptingShowPopupMenuItems) ? (JsonArray)args[kScriptingShowPopupMenuItems] : null;

            var responseId = GetResponseId(args);
            var popupMenu = new PopupMenu();
            // With nothing to show, the script still gets a null answer, so its pending response
            // id is resolved.
            if (items == null || items.Count == 0)
            {
                await ScriptNotifyRespond(responseId, null);
                return;
            }

            for (var menuItemIndex = 0; menuItemIndex < items.Count; menuItemIndex++)
            {
                // Each entry must be a JSON object holding a string label under
                // kScriptingPinToStartLabel and a string "id"; the id is what the script receives
                // back.
                var item = (JsonValue)items[menuItemIndex];
                var menuItem = item.GetObject();
                popupMenu.Commands.Add(new UICommand(
                    menuItem[kScriptingPinToStartLabel].GetString(),
                    async command => await ScriptNotifyRespond(responseId, menuItem["id"].GetString()))
                );
            }

            var selectedItem = await popupMenu.ShowForSelectionAsync(new Windows.Foundation.Rect(touchX, touchY, width, height));
            // A null result means the menu was dismissed without a choice, which is reported as
            // null.
            if (selectedItem == null)
            {
                await ScriptNotifyRespond(responseId, null);
                return;
            }
        }

        /// <summary>
        /// Asks the user to confirm removing the secondary tile with the id the script gives, and
        /// answers with whether it was removed.
        /// </summary>
        private async Task Scripting_UnpinFromStart(Dictionary<string, object> args)
        {
            var id = args.ContainsKey("id") ? (string)args["id"] : null;

            var touchX = args.ContainsKey(kScriptingPinToStartConfirmPositionX) ? (double)args[kScriptingPinToStartConfirmPositionX] : webViewPage.ActualWidth / 2;
            var touchY = args.ContainsKey(kScriptingPinToStartConfirmPositionY) ? (double)args[kScriptingPinToStartConfirmPositionY] : webViewPage.ActualHeight / 2;

            var responseId = GetResponseId(args);
            try
            {
                // If they request to unpin, but provide no id, just respond with "false"
                if (string.IsNullOrEmpty(id))
                {
                    await ScriptNotifyRespond(responseId, false);
                    return;
                }

                // Ids with no pinned tile answer false without showing any confirmation.
                var exists = SecondaryTile.Exists(id);
                if (exists)
                {
                    var secondaryTile = new SecondaryTile(id);
                    // The confirmation is placed above a 1x1 rectangle at the touch point, and
                    // deleted reflects the user's choice.
                    var deleted = await secondaryTile.RequestDeleteForSelectionAsync(
                        new Windows.Foundation.Rect(touchX, touchY, 1, 1),
                        Windows.UI.Popups.Placement.Above);

                    await ScriptNotifyRespond(responseId, deleted);
                }
                else
                {
                    await ScriptNotifyRespond(responseId, false);
                }
                // Returning here keeps the false answer below for exceptions only.
                return;
            }
            catch (Exception ex)
            {
                Logger.Debug("Uncaught exception in Scripting_UnpinFromStart: {0}", ex);
            }
            // Reached only after an exception, so a failed unpin still answers the script with
            // false.
            await ScriptNotifyRespond(responseId, false);
        }
    }
}
