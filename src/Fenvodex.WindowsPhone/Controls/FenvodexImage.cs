/*
 * Shows one bitmap chosen from the current sources: a file first, else the model image, else the
 * uri. Every source change calls LoadImage, which loads only once the control is in the tree and
 * its nearest IFenvodexImageParent ancestor (if any) allows images. Otherwise it sets _needsLoad,
 * and the Loaded handler or the parent's ShouldShowChanged handler runs the load later.
 * _loadVersion lets a slow file read see that a newer load has started and drop its result.
 * Appearance changes rebuild the single child element, and ApplyBitmap pushes the current bitmap
 * into whichever element exists.
 */
namespace Fenvodex.Controls
{
    using System;
    using Fenvodex.Utils;
    using Windows.Storage;
    using Windows.Storage.Streams;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Media.Imaging;
    using Windows.UI.Xaml.Shapes;

    /// <summary>
    /// Shows an image loaded from a file (<see cref="SourceFile"/>), a Fenvodex image model
    /// (<see cref="SourceImage"/>, at its large size) or a uri (<see cref="SourceUri"/>),
    /// in that order of precedence. It can be drawn as a circle (<see cref="IsRounded"/>).
    /// Inside an <see cref="IFenvodexImageParent"/> it loads only while the parent shows images, and drops
    /// its image when the parent asks to unload them.
    /// </summary>
    public class FenvodexImage : UserControl
    {
        public event EventHandler ImageOpened;
        public event EventHandler ImageFailed;

        #region Dependency properties

        public static readonly DependencyProperty SourceUriProperty = DependencyProperty.Register(
            "SourceUri", typeof(Uri), typeof(FenvodexImage), new PropertyMetadata(null, OnSourceChanged));

        public Uri SourceUri
        {
            get { return (Uri)GetValue(SourceUriProperty); }
            set { SetValue(SourceUriProperty, value); }
        }

        public static readonly DependencyProperty SourceImageProperty = DependencyProperty.Register(
            "SourceImage", typeof(Fenvodex.Models.Image), typeof(FenvodexImage), new PropertyMetadata(null, OnSourceChanged));

        public Fenvodex.Models.Image SourceImage
        {
            get { return (Fenvodex.Models.Image)GetValue(SourceImageProperty); }
            set { SetValue(SourceImageProperty, value); }
        }

        public static readonly DependencyProperty SourceFileProperty = DependencyProperty.Register(
            "SourceFile", typeof(StorageFile), typeof(FenvodexImage), new PropertyMetadata(null, OnSourceChanged));

        public StorageFile SourceFile
        {
            get { return (StorageFile)GetValue(SourceFileProperty); }
            set { SetValue(SourceFileProperty, value); }
        }

        public static readonly DependencyProperty IsRoundedProperty = DependencyProperty.Register(
            "IsRounded", typeof(bool), typeof(FenvodexImage), new PropertyMetadata(false, OnAppearanceChanged));

        public bool IsRounded
        {
            get { return (bool)GetValue(IsRoundedProperty); }
            set { SetValue(IsRoundedProperty, value); }
        }

        public static readonly DependencyProperty StretchProperty = DependencyProperty.Register(
            "Stretch", typeof(Stretch), typeof(FenvodexImage), new PropertyMetadata(Stretch.UniformToFill, OnAppearanceChanged));

        public Stretch Stretch
        {
            get { return (Stretch)GetValue(StretchProperty); }
            set { SetValue(StretchProperty, value); }
        }

        /// <summary>
        /// A change to any of the three sources starts a new load, because LoadImage re-applies the
        /// precedence each time.
        /// </summary>
        private static void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((FenvodexImage)d).LoadImage();
        }

        /// <summary>
        /// IsRounded or Stretch changes replace the child element, and BuildVisualTree re-applies
        /// the bitmap already held, so no reload happens.
        /// </summary>
        private static void OnAppearanceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((FenvodexImage)d).BuildVisualTree();
        }

        #endregion

        /// <summary>
        /// Holds exactly one child: either an Image or an Ellipse painted with an ImageBrush.
        /// </summary>
        private readonly Grid _root;
        /// <summary>
        /// The bitmap currently shown. It is the only bitmap whose ImageOpened and ImageFailed
        /// events are followed.
        /// </summary>
        private BitmapImage _bitmap;
        /// <summary>
        /// Set only between Loaded and Unloaded; null means no parent limits loading.
        /// </summary>
        private IFenvodexImageParent _parent;
        private bool _isLoaded;
        /// <summary>
        /// True when a load was deferred, or the parent made the control drop its image; the next
        /// Loaded or show replays LoadImage.
        /// </summary>
        private bool _needsLoad;
        /// <summary>
        /// Incremented by every LoadImage call. An awaited file read compares its copy with this
        /// value to learn whether a newer call has superseded it.
        /// </summary>
        private int _loadVersion;

        public FenvodexImage()
        {
            _root = new Grid();
            this.Content = _root;
            // Built in the constructor so an element exists before any source or bitmap is
            // applied.
            this.BuildVisualTree();

            this.Loaded += FenvodexImage_Loaded;
            this.Unloaded += FenvodexImage_Unloaded;
        }

        private void FenvodexImage_Loaded(object sender, RoutedEventArgs e)
        {
            _isLoaded = true;

            // The visual parent is only known once the control is in the tree, so the search runs
            // on each Loaded, and Unloaded undoes the subscription.
            _parent = FindImageParent();
            if (_parent != null)
            {
                _parent.ShouldShowChanged += Parent_ShouldShowChanged;
            }

            // Replays a load that was asked for before the control was loaded.
            if (_needsLoad)
            {
                this.LoadImage();
            }
        }

        private void FenvodexImage_Unloaded(object sender, RoutedEventArgs e)
        {
            // Unloading keeps the bitmap and only lets go of the parent, so a later Loaded can
            // find a different ancestor.
            _isLoaded = false;

            if (_parent != null)
            {
                _parent.ShouldShowChanged -= Parent_ShouldShowChanged;
                _parent = null;
            }
        }

        private void Parent_ShouldShowChanged(object sender, FenvodexImageParentStateChangedEventArgs e)
        {
            if (e.NewShouldShow)
            {
                // Reloads only when something was deferred; a bitmap still held is left as it is.
                if (_needsLoad)
                {
                    this.LoadImage();
                }
            }
            else if (e.ShouldUnload && _bitmap != null)
            {
                // Only an explicit unload drops the image; merely hiding keeps it. _needsLoad
                // makes the next show reload from whatever the sources are then.
                this.SetBitmap(null);
                _needsLoad = true;
            }
        }

        private IFenvodexImageParent FindImageParent()
        {
            // Starts at the direct parent and walks upward, so the nearest ancestor that
            // implements the interface governs this control.
            DependencyObject current = VisualTreeHelper.GetParent(this);
            while (current != null)
            {
                var imageParent = current as IFenvodexImageParent;
                if (imageParent != null)
                {
                    return imageParent;
                }
                current = VisualTreeHelper.GetParent(current);
            }
            return null;
        }

        /// <summary>
        /// The uri to load for the current sources, or null when there is none.
        /// </summary>
        private Uri GetImageUri()
        {
            var image = this.SourceImage;
            // A model image wins over SourceUri; with both null the result is null and the image
            // is cleared.
            return image != null ? image.LargeDisplayUriWithFallback : this.SourceUri;
        }

        private async void LoadImage()
        {
            // The version is bumped even when the load is then deferred, so any file read still in
            // flight is also discarded.
            int loadVersion = ++_loadVersion;

            // Wait until we are in the tree (to know our parent), and while the parent hides images.
            if (!_isLoaded || (_parent != null && !_parent.ShouldShowImages))
            {
                // A null parent never defers; only not being loaded does.
                _needsLoad = true;
                return;
            }
            _needsLoad = false;

            var file = this.SourceFile;
            if (file != null)
            {
                // The new empty bitmap replaces the old image at once, before the read; SetBitmap
                // returns the same instance, which receives the stream below.
                var bitmap = this.SetBitmap(new BitmapImage());
                try
                {
                    using (IRandomAccessStream stream = await file.OpenReadAsync())
                    {
                        // Checked after the await. If another LoadImage ran meanwhile, this stream
                        // is disposed unread and the newer load's bitmap stays shown.
                        if (loadVersion == _loadVersion)
                        {
                            await bitmap.SetSourceAsync(stream);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Every exception from opening or decoding is logged, but ImageFailed is
                    // raised only if this is still the latest load.
                    Logger.Warn("FenvodexImage failed to load file {0}: {1}", file.Path, ex);
                    if (loadVersion == _loadVersion)
                    {
                        this.OnImageFailed();
                    }
                }
                // While SourceFile is set, SourceImage and SourceUri are ignored.
                return;
            }

            var uri = this.GetImageUri();
            if (uri == null)
            {
                this.SetBitmap(null);
                return;
            }

            // The bitmap fetches the uri itself; the outcome comes back through the handlers
            // hooked up in SetBitmap.
            this.SetBitmap(new BitmapImage()).UriSource = uri;
        }

        /// <summary>
        /// Shows the given bitmap (null clears the image) and follows its load events.
        /// </summary>
        private BitmapImage SetBitmap(BitmapImage bitmap)
        {
            // Unhooking the replaced bitmap means that, if it finishes later, it raises no
            // ImageOpened or ImageFailed on this control.
            if (_bitmap != null)
            {
                _bitmap.ImageOpened -= Bitmap_ImageOpened;
                _bitmap.ImageFailed -= Bitmap_ImageFailed;
            }

            _bitmap = bitmap;

            if (_bitmap != null)
            {
                _bitmap.ImageOpened += Bitmap_ImageOpened;
                _bitmap.ImageFailed += Bitmap_ImageFailed;
            }

            this.ApplyBitmap();
            return bitmap;
        }

        private void Bitmap_ImageOpened(object sender, RoutedEventArgs e)
        {
            if (this.ImageOpened != null)
            {
                this.ImageOpened(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Covers uri and decode failures reported by the bitmap; failures from the file read
        /// arrive through the catch in LoadImage instead.
        /// </summary>
        private void Bitmap_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            Logger.Warn("FenvodexImage failed to open image: {0}", e.ErrorMessage);
            this.OnImageFailed();
        }

        private void OnImageFailed()
        {
            if (this.ImageFailed != null)
            {
                this.ImageFailed(this, EventArgs.Empty);
            }
        }

        #region Visual tree

        private Windows.UI.Xaml.Controls.Image _image;
        private ImageBrush _imageBrush;

        /// <summary>
        /// A plain image, or, when rounded, a circle filled with the image.
        /// </summary>
        private void BuildVisualTree()
        {
            // The fields are reset so that ApplyBitmap below touches only the new element.
            _root.Children.Clear();
            _image = null;
            _imageBrush = null;

            if (this.IsRounded)
            {
                // The ellipse shape masks the brush; with equal width and height, as for the 60 by
                // 60 avatar, the image shows as a circle.
                _imageBrush = new ImageBrush { Stretch = this.Stretch };
                _root.Children.Add(new Ellipse { Fill = _imageBrush });
            }
            else
            {
                _image = new Windows.UI.Xaml.Controls.Image { Stretch = this.Stretch };
                _root.Children.Add(_image);
            }

            this.ApplyBitmap();
        }

        private void ApplyBitmap()
        {
            // After BuildVisualTree exactly one of the two is non-null, and a null _bitmap clears
            // it.
            if (_image != null)
            {
                _image.Source = _bitmap;
            }
            if (_imageBrush != null)
            {
                _imageBrush.ImageSource = _bitmap;
            }
        }

        #endregion
    }
}
