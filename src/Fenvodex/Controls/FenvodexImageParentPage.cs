/*
 * Page base class that tracks whether its images should be shown, starting as true. It raises
 * ShouldShowChanged only when SetShouldShowImages actually flips that flag. The event args carry
 * the old value, the new value, and whether images should also be unloaded.
 */
using System;

namespace Fenvodex.Controls
{
    public class FenvodexImageParentPage : Fenvodex.Common.BasePage, IFenvodexImageParent
    {
        public event EventHandler<FenvodexImageParentStateChangedEventArgs> ShouldShowChanged;
        public bool ShouldShowImages { get; private set; }

        public FenvodexImageParentPage()
        {
            this.ShouldShowImages = true;
        }

        public void SetShouldShowImages(bool shouldShowImages, bool shouldUnloadImages = false)
        {
            var oldShould = this.ShouldShowImages;
            this.ShouldShowImages = shouldShowImages;

            // Passing the value already held raises nothing, so a shouldUnloadImages request
            // without a change of flag is dropped.
            if (this.ShouldShowChanged != null && oldShould != this.ShouldShowImages)
            {
                this.ShouldShowChanged(this, new FenvodexImageParentStateChangedEventArgs { OldShouldShow = oldShould, NewShouldShow = this.ShouldShowImages, ShouldUnload = shouldUnloadImages });
            }
        }
    }

    public class FenvodexImageParentStateChangedEventArgs : EventArgs
    {
        public bool OldShouldShow { get; set; }
        public bool NewShouldShow { get; set; }
        public bool ShouldUnload { get; set; }
    }
}
