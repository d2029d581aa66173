/*
 * A user control that keeps a show-images flag, starting as true, and raises ShouldShowChanged
 * with the old value, the new value and an unload hint.
 */
namespace Fenvodex.Controls
{
    using System;
    using Windows.UI.Xaml.Controls;
    public class FenvodexImageParent : UserControl, IFenvodexImageParent
    {
        public event EventHandler<FenvodexImageParentStateChangedEventArgs> ShouldShowChanged;
        public bool ShouldShowImages { get; private set; }

        public FenvodexImageParent()
        {
            ShouldShowImages = true;
        }

        public void SetShouldShowImages(bool shouldShowImages, bool shouldUnloadImages = false)
        {
            bool oldShouldShowImages = ShouldShowImages;
            // The flag is stored before the event is raised, so handlers that read
            // ShouldShowImages already see the new value.
            ShouldShowImages = shouldShowImages;

            // Passing the current value raises nothing, and its shouldUnloadImages argument is
            // then ignored.
            if (ShouldShowChanged != null && oldShouldShowImages != ShouldShowImages)
            {
                ShouldShowChanged(this, new FenvodexImageParentStateChangedEventArgs()
                {
                    OldShouldShow = oldShouldShowImages,
                    NewShouldShow = ShouldShowImages,
                    ShouldUnload  = shouldUnloadImages
                });
            }
        }
    }
}
