/*
 * Image tile sized for a grid of one, two or three tiles per row. The static constructor runs
 * once, on first use of the type, reads the visible width of the calling thread's view and stores
 * the sizes in static fields that all tiles share; later window changes are not reflected unless
 * those fields are reassigned. Width and Height choose from these stored sizes by PerRow.
 */
using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.ViewManagement;

namespace Fenvodex.Views.HomeFeed
{
    public class ContentGuideSectionTile : BaseImageTile
    {
        /// <summary>
        /// Subtracted once for each side of the visible width; changing it after the static
        /// constructor has run does not alter the stored sizes.
        /// </summary>
        public static double ListMargin = 6.0;
        public static double OneTilePerRowWidth;
        public static double OneTilePerRowHeight;
        public static double TwoTilePerRowWidthHeight;
        public static double ThreeTilePerRowWidthHeight;

        public enum ItemType
        {
            WithBrick,
            WithFollowButton
        }

        static ContentGuideSectionTile()
        {
            // Reads the view of the calling thread, so the type must first be used on a thread
            // that has a current view.
            Rect windowBounds = ApplicationView.GetForCurrentView().VisibleBounds;
            OneTilePerRowWidth = windowBounds.Width - ListMargin * 2;
            windowBounds = ApplicationView.GetForCurrentView().VisibleBounds;
            // A visible width of 372 gives a one-per-row tile 360 wide by 90 tall, a two-per-row
            // tile 180 square and a three-per-row tile 120 square.
            OneTilePerRowHeight = (windowBounds.Width - ListMargin * 2) / 4.0;
            windowBounds = ApplicationView.GetForCurrentView().VisibleBounds;
            TwoTilePerRowWidthHeight = (windowBounds.Width - ListMargin * 2) / 2.0;
            windowBounds = ApplicationView.GetForCurrentView().VisibleBounds;
            ThreeTilePerRowWidthHeight = (windowBounds.Width - ListMargin * 2) / 3.0;
        }

        public int PerRow
        { get; set; }
        public double Width
        {
            get
            {
                switch (PerRow)
                {
                    case 1:
                        return OneTilePerRowWidth;
                    case 2:
                        return TwoTilePerRowWidthHeight;
                    case 3:
                        return ThreeTilePerRowWidthHeight;
                    // Any PerRow other than 1 to 3, including the default 0, yields a zero size.
                    default:
                        return 0.0;
                }
            }
        }
        public double Height
        {
            get
            {
                switch (PerRow)
                {
                    case 1:
                        return OneTilePerRowHeight;
                    case 2:
                        return TwoTilePerRowWidthHeight;
                    case 3:
                        return ThreeTilePerRowWidthHeight;
                    default:
                        return 0.0;
                }
            }
        }

        public ItemType Type
        { get; set; }
        public bool IsFollowing
        { get; set; }
        public string Title
        { get; set; }
        public string Description
        { get; set; }
        public string ImageURL
        { get; set; }
    }
}
