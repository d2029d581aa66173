/*
 * Drives a cover screen that shows one item's title, author and image, and plays a staged entrance
 * animation once. A static flag shared by all instances records whether the entrance has run.
 * Phase one starts from Loaded when an item is already set, from InitWithItem, or from the image
 * opening or failing to open. Phase one's completion starts phase two, then phase three after a
 * 750 ms delay. Opened clears the image source and Closing puts it back, while Refresh clears the
 * item and re-arms the entrance.
 */
using System;
using System.Threading.Tasks;
using Fenvodex.Controls;
using Fenvodex.Extensions;
using Fenvodex.Models;
using Fenvodex.Services;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;

namespace Fenvodex.Views.HomeFeed
{
    public sealed partial class CoverStoriesCoverView : CoverView
    {
        /// <summary>
        /// Phase one starts the overlay at 110% of its size and shrinks it to 100%.
        /// </summary>
        private const double kAnimatePhaseOneScale = 1.1;
        private const double kAnimatePhaseOneDuration = 2500;
        private const double kAnimatePhaseTwoDuration = 1500;
        private const double kAnimatePhaseThreeDuration = 1500;

        public event EventHandler<PointerRoutedEventArgs> HamburgerPointerReleased;
        public event EventHandler<PointerRoutedEventArgs> SearchPointerReleased;

        public Item Item { get; private set; }

        /// <summary>
        /// Static, so once any instance animates, later instances skip the entrance until Reset or
        /// PrepareForEntranceAnimation clears it.
        /// </summary>
        private static bool _entranceAnimated;

        public CoverStoriesCoverView()
        {
            this.InitializeComponent();
            this.Loaded += CoverView_Loaded;
            this.Opened += CoverStoriesCoverView_Opened;
            this.Closing += CoverStoriesCoverView_Closing;
        }

        private void CoverStoriesCoverView_Closing(object sender, EventArgs e)
        {
            // This restores the image only if Opened cleared it and the item still has a usable
            // image.
            if (Image != null && Image.SourceImage == null)
            {
                if (Item != null && Item.DisplayImage != null && Item.DisplayImage.LargeDisplayUriWithFallback != null)
                {
                    Image.SourceImage = Item.DisplayImage;
                }
            }
        }

        private void CoverStoriesCoverView_Opened(object sender, EventArgs e)
        {
            if (Image != null)
            {
                Image.SourceImage = null;
            }
        }

        /// <summary>
        /// When InitWithItem has already started the animation, the flag is set and only the
        /// progress ring is hidden here.
        /// </summary>
        private void Image_ImageOpened(object sender, EventArgs e)
        {
            LoadingProgressRing.Visibility = Visibility.Collapsed;
            LoadingProgressRing.IsActive = false;

            if (!_entranceAnimated)
            {
                AnimatePhaseOne();
            }
        }

        /// <summary>
        /// A failed load still runs the entrance, so the cover never stays stuck at zero opacity.
        /// </summary>
        private void Image_ImageFailed(object sender, EventArgs e)
        {
            LoadingProgressRing.Visibility = Visibility.Collapsed;
            LoadingProgressRing.IsActive = false;

            if (!_entranceAnimated)
            {
                AnimatePhaseOne();
            }
        }

        private void CoverView_Loaded(object sender, RoutedEventArgs e)
        {
            // InitWithItem may run before Loaded and set the flag; this branch then skips the
            // entrance and jumps to final opacities.
            if (!_entranceAnimated)
            {
                this.PrepareForEntranceAnimation();
                if (Item != null)
                {
                    this.AnimatePhaseOne();
                }
                else
                {
                    // Image has not loaded, we'll wait until the image has loaded or failed to load before 
                    // animating phase one.
                }
            }
            else
            {
                PrepareForNoEntranceAnimation();
            }
        }

        /// <summary>
        /// Content starts hidden with only the logo visible, and the flag is cleared so the next
        /// trigger animates.
        /// </summary>
        private void PrepareForEntranceAnimation()
        {
            Image.Opacity = 0;
            Header.Opacity = 0;
            OverlayContainer.Opacity = 0;
            Logo.Opacity = 1;
            _entranceAnimated = false;
        }

        private void PrepareForNoEntranceAnimation()
        {
            Image.Opacity = 1;
            Header.Opacity = 1;
            OverlayContainer.Opacity = 1;
            Logo.Opacity = 0;
            _entranceAnimated = true;
        }

        private void AnimatePhaseOne()
        {
            _entranceAnimated = true;

            Image.Animate("Opacity", 0, 1.0, kAnimatePhaseOneDuration);

            // The scale is centered on the view, so the overlay shrinks toward the middle rather
            // than toward a corner.
            OverlayContaineScaleTransform.CenterX = this.ActualWidth / 2;
            OverlayContaineScaleTransform.CenterY = this.ActualHeight / 2;

            OverlayContaineScaleTransform.Animate("ScaleX", kAnimatePhaseOneScale, 1, kAnimatePhaseOneDuration);
            OverlayContaineScaleTransform.Animate("ScaleY", kAnimatePhaseOneScale, 1, kAnimatePhaseOneDuration);
            // This is the only animation with a completion callback. The image and scale
            // animations share its duration, so all three finish together.
            OverlayContainer.Animate("Opacity", 0, 1, kAnimatePhaseOneDuration, null, AnimatePhaseOneComplete);
        }

        private async void AnimatePhaseOneComplete(object sender, EventArgs e)
        {
            AnimatePhaseTwo();
            // Phase three starts while the 1500 ms logo fade is still running, so the header and
            // logo cross-fade.
            await System.Threading.Tasks.Task.Delay(750);
            AnimatePhaseThree();
        }

        public void AnimatePhaseTwo()
        {
            Logo.Animate("Opacity", 1, 0, kAnimatePhaseTwoDuration);
        }

        public void AnimatePhaseThree()
        {
            Header.Animate("Opacity", 0, 1, kAnimatePhaseThreeDuration);
        }

        /// <summary>
        /// The item must not be null, since its title is read directly. Fields that are null show
        /// as empty text.
        /// </summary>
        public void InitWithItem(Item item)
        {
            this.Item = item;
            this.DataContext = this.Item;

            TitleTextBlock.Text = this.Item.title ?? String.Empty;
            AuthorTextBlock.Text = this.Item.authorDisplayName ?? String.Empty;

            if (Item.DisplayImage != null && Item.DisplayImage.LargeDisplayUriWithFallback != null)
            {
                Image.SourceImage = Item.DisplayImage;
            }
            if (!_entranceAnimated)
            {
                AnimatePhaseOne();
            }
        }

        public void Refresh()
        {
            LoadingProgressRing.Visibility = Visibility.Visible;
            LoadingProgressRing.IsActive = true;

            // With Item cleared, the next Loaded waits for an image event before it animates.
            this.Item = null;
            DataContext = null;

            PrepareForEntranceAnimation();
        }


        private void Hamburger_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            if (this.HamburgerPointerReleased != null)
            {
                HamburgerPointerReleased(sender, e);
            }
        }

        private void Search_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            if (this.SearchPointerReleased != null)
            {
                SearchPointerReleased(sender, e);
            }
        }

        /// <summary>
        /// Opens the cover only when item clicks are allowed.
        /// </summary>
        private void Scroll_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            if (this.allowItemClick)
            {
                this.Open(true, null);
            }
        }

        /// <summary>
        /// Lets the next cover view instance play the entrance animation again.
        /// </summary>
        public static void Reset()
        {
            _entranceAnimated = false;
        }
    }
}
