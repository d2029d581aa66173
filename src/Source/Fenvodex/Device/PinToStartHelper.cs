/*
 * Manages Start-screen secondary tiles for sections, matching each tile to its section by the
 * tile's Arguments, which hold the section's remote id. PinToStart works as a toggle. If
 * IsPinnedToStart finds a match, it hands off to UnpinFromStart. Otherwise it builds a tile with a
 * fresh id, asks the user to confirm, and starts half-hourly periodic updates from a feed URI
 * built by GetLiveTileUri. The app's primary tile uses the same feed builder through
 * SetAppLiveTile, and ClearLiveTile stops it again. Most tile-API failures are logged and turned
 * into false or a no-op.
 */
using System;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Notifications;
using Windows.UI.Popups;
using Windows.UI.StartScreen;
using Fenvodex.Models;
using Fenvodex.Services;
using Fenvodex.Utils;

namespace Fenvodex.Device
{
    public class PinToStartHelper
    {
        private static Windows.Storage.ApplicationDataContainer roamingSettings = Windows.Storage.ApplicationData.Current.RoamingSettings;

        /// <summary>
        /// Only the first tile whose Arguments equal remoteId is renamed and updated. If no tile
        /// matches, the method finishes without doing anything.
        /// </summary>
        public static async System.Threading.Tasks.Task UpdatePinnedTile(string remoteId, string displayName)
        {
            try
            {
                // Check if the tile is currently pinned
                var tiles = await SecondaryTile.FindAllForPackageAsync();

                foreach (var s in tiles)
                {
                    if (String.Equals(s.Arguments, remoteId))
                    {
                        // Update the tile's display name since it may have changed from after we pinned it
                        s.DisplayName = displayName;
                        await s.UpdateAsync();
                        return;
                    }
                }
            }
            catch(Exception ex)
            {
                // If an exception escaped here, the UpdateAsync call above is probably failing
                // (like if we're in an App Collection we don't understand). Resume execution,
                // worst case we can't update the tile on this device.
                Logger.Warn("Exception observed getting secondary tile list: {0}", ex);
            }
        }
        const string kRoamingSettingsContainerKey = "FenvodexPinToStartIds";

        /// <summary>
        /// The id is a new GUID string with its dashes replaced by underscores. It has no link to
        /// the remote id, so the other methods find tiles through Arguments rather than TileId.
        /// </summary>
        private static string CreateTileId()
        {
            return Guid.NewGuid().ToString().Replace("-", "_");
        }

        /// <summary>
        /// This is a linear scan over the package's tiles. If listing the tiles throws, the error
        /// is logged and false is returned, so callers treat a failed lookup as "not pinned".
        /// </summary>
        public static async System.Threading.Tasks.Task<bool> IsPinnedToStart(Section section)
        {
            try
            {
                var tiles = await SecondaryTile.FindAllForPackageAsync();
                foreach (var tile in tiles)
                {
                    if (String.Equals(tile.Arguments, section.remoteid))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Warn("Exception observed getting secondary tile list: {0}", ex);
            }
            return false;
        }

        public static async System.Threading.Tasks.Task<bool> PinToStart(Section section, Rect? confirmPosition = null)
        {
            // For a section that is already pinned, this call removes the tile, and the bool
            // returned is the unpin result rather than a pin result.
            if (await IsPinnedToStart(section))
            {
                return await UnpinFromStart(section);
            }

            // The default confirmation anchor is a 1x1 rect at the centre of the visible display.
            // For example, 1280x720 bounds give a rect at (640, 360).
            if (!confirmPosition.HasValue)
            {
                confirmPosition = new Rect(DeviceInfo.DisplayVisibleBounds.Width / 2, DeviceInfo.DisplayVisibleBounds.Height / 2, 1, 1);
            }

            try
            {
                var logoUris = new Dictionary<TileSize, Uri>
                {
                    { TileSize.Square30x30, null },
                    { TileSize.Square70x70, new Uri("ms-appx:///Assets/SmallLogo.png") },
                    { TileSize.Square150x150, new Uri("ms-appx:///Assets/Logo.png") },
                    { TileSize.Wide310x150, new Uri("ms-appx:///Assets/WideLogo.png") },
                    { TileSize.Square310x310, new Uri("ms-appx:///Assets/LargeLogo.png") },
                };

                // The third argument becomes the tile's Arguments. UpdatePinnedTile,
                // IsPinnedToStart and UnpinFromStart all compare against this value.
                var tile = new SecondaryTile(CreateTileId(), section.DisplayName, section.remoteid, logoUris[TileSize.Square150x150], TileSize.Square150x150);
                // Both wide and large keys are present in the dictionary literal above, so both of
                // these assignments run.
                if (logoUris.ContainsKey(TileSize.Wide310x150))
                {
                    tile.VisualElements.Wide310x150Logo = logoUris[TileSize.Wide310x150];
                }
                if (logoUris.ContainsKey(TileSize.Square310x310))
                {
                    tile.VisualElements.Square310x310Logo = logoUris[TileSize.Square310x310];
                }
                tile.VisualElements.ShowNameOnSquare150x150Logo = true;
                tile.VisualElements.ShowNameOnWide310x150Logo = true;
                tile.VisualElements.ShowNameOnSquare310x310Logo = true;
                tile.VisualElements.ForegroundText = ForegroundText.Light;
                // Roaming lets the tile follow the user to other devices, which is why
                // UpdatePinnedTile re-checks names per device.
                tile.RoamingEnabled = true;

                // This shows the system confirmation flyout above the anchor rect. It yields false
                // if the user declines.
                var pinned = await tile.RequestCreateForSelectionAsync(confirmPosition.Value, Placement.Above);

                var uri = GetLiveTileUri(section.remoteid);
                // The updater is keyed by the new TileId, and the feed URI limits content to this
                // section.
                var updater = TileUpdateManager.CreateTileUpdaterForSecondaryTile(tile.TileId);
                updater.EnableNotificationQueue(true);
                updater.StartPeriodicUpdate(uri, PeriodicUpdateRecurrence.HalfHour);
                // The second argument is true when the tile's display name no longer equals the
                // section's name.
                await Usage.Instance.EmitPinToStart(section, !String.Equals(section.DisplayName, tile.DisplayName), pinned);
                return pinned;
            }
            catch (Exception ex)
            {
                // Failures are logged at debug level only, and the method then reports false.
                Logger.Debug("Caught exception pinning {0} to start: {1}", section.remoteid, ex);
            }
            return false;
        }

        /// <summary>
        /// This uses the same centred default anchor as PinToStart. Only the first tile whose
        /// Arguments match is offered for deletion; the method returns false when nothing matches
        /// or when an error is caught.
        /// </summary>
        public static async System.Threading.Tasks.Task<bool> UnpinFromStart(Section section, Rect? confirmPosition = null)
        {
            if (confirmPosition == null)
            {
                confirmPosition = new Rect(DeviceInfo.DisplayVisibleBounds.Width / 2, DeviceInfo.DisplayVisibleBounds.Height / 2, 1, 1);
            }
            try
            {
                var tiles = await SecondaryTile.FindAllAsync();
                foreach (var tile in tiles)
                {
                    if (tile.Arguments == section.remoteid)
                    {
                        var unpinned = await tile.RequestDeleteForSelectionAsync(confirmPosition.Value, Placement.Above);
                        return unpinned;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Warn("Exception observed unpinning secondary tile for {0}: {1}", section.remoteid, ex);
            }
            return false;
        }

        /// <summary>
        /// The primary tile uses a fixed section path. CreateTileUpdaterForApplication sits outside
        /// the try, so an exception from it propagates to the caller.
        /// </summary>
        public static void SetAppLiveTile()
        {
            var uri = GetLiveTileUri("auth/fenvodex/coverstories");
            var updater = TileUpdateManager.CreateTileUpdaterForApplication();
            try
            {
                updater.EnableNotificationQueue(true);
                updater.StartPeriodicUpdate(uri, PeriodicUpdateRecurrence.HalfHour);
            }
            catch (Exception ex)
            {
                Logger.Warn("Exception when seting app live tile: {0}", ex);
            }
        }

        /// <summary>
        /// Clear and StopPeriodicUpdate are outside the try, so only a failure to disable the queue
        /// is caught and logged.
        /// </summary>
        public static void ClearLiveTile()
        {
            var updater = TileUpdateManager.CreateTileUpdaterForApplication();
            updater.Clear();
            try
            {
                updater.EnableNotificationQueue(false);
            }
            catch (Exception ex)
            {
                Logger.Warn("Exception disabling TileUpdateManager.EnableNotificationQueue: {0}", ex);
            }
            updater.StopPeriodicUpdate();
        }

        /// <summary>
        /// This takes the default web parameters and overrides the paging and section keys, so each
        /// feed request targets exactly one section.
        /// </summary>
        private static Uri GetLiveTileUri(string remoteid)
        {
            var paramDict = WebApp.GetDefaultParams();

            // I believe these are the maximum allowed values per update as per http://msdn.microsoft.com/en-us/library/windows/apps/jj553036.aspx
            paramDict["limit"] = "1"; // for a single tile we only need one item, and we use image 1 for wide and small tiles and only tiles[0] for medium sized tiles
            // An offset of 0 together with a limit of 1 asks for just the first item of the feed.
            paramDict["offset"] = "0";
            paramDict["batchLimit"] = "5"; // for a wide tile we will need up to 5 unique images.
            // The section remote id, or the fixed path string used for the app tile, is sent as
            // the sections filter.
            paramDict["sections"] = remoteid;

            var uri = WebApp.GetUri("/livetile/users/updateFeed", paramDict, null);
            return uri;
        }
    }
}
