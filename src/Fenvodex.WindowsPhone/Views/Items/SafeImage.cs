/*
 * Frees an image's downloaded bitmap while the control is off the visual tree, and rebuilds it
 * when the control is loaded again. On Unloaded it saves the bitmap's URI and decode sizes into
 * private properties and clears the source. On Loaded, if the hosted Image has no source, it
 * builds a new BitmapImage from those saved values.
 */
using Fenvodex.Common;
using Fenvodex.Models;
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;
using Image = Windows.UI.Xaml.Controls.Image;

namespace Fenvodex.Views.Items
{
    public class SafeImage : ContentControl
    {
        private Uri UriSource { get; set; }

        private int DecodePixelHeight { get; set; }

        private int DecodePixelWidth { get; set; }

        public SafeImage()
        {
            this.Loaded += SafeImage_Loaded;
            this.Unloaded += SafeImage_Unloaded;
        }

        private void SafeImage_Loaded(object sender, RoutedEventArgs e)
        {
            Image image = this.Content as Image;
            // Before any unload, the saved values are still their defaults: a null URI and sizes
            // of 0.
            if (image != null && image.Source == null)
            {
                BitmapImage bitmap = new BitmapImage();
                bitmap.DecodePixelHeight = this.DecodePixelHeight;
                bitmap.DecodePixelWidth = this.DecodePixelWidth;
                bitmap.UriSource = this.UriSource;

                image.Source = bitmap;
            }
        }

        private void SafeImage_Unloaded(object sender, RoutedEventArgs e)
        {
            Image image = this.Content as Image;
            if (image != null && image.Source != null)
            {
                // Assumes the hosted source is a BitmapImage.
                BitmapImage bitmap = image.Source as BitmapImage;

                this.UriSource = bitmap.UriSource;
                this.DecodePixelHeight = bitmap.DecodePixelHeight;
                this.DecodePixelWidth = bitmap.DecodePixelWidth;

                // free downloaded bitmap when the image is not visible
                bitmap.UriSource = null;
                image.Source = null;
            }
        }
    }
}
