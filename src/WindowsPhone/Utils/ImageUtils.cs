/*
 * Shows a popup for picking or removing a photo, shrinks images to re-encoded JPEG streams, and
 * turns stream bytes into Base64 text. ResizeImageStreamToMaxDimension works out a target size
 * that keeps the aspect ratio and passes it to ResizeImageStream, which decodes, scales and
 * encodes the image as JPEG into a new in-memory stream. All methods are static and share no
 * state.
 */
using System;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.Storage.Streams;
using Windows.UI.Popups;
using Windows.Graphics.Imaging;
using Fenvodex.Device;
using Fenvodex.Strings;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.InteropServices.WindowsRuntime;

namespace Fenvodex.Utils
{
    class ImageUtils
    {
        // Display a popup to choose an existing photo. If there is a current picture, also offer to remove it.
        public static async Task ChoosePhotoAndUploadUI(string currentValue, Rect popupLocation, Func<string, Task> doneFunc)
        {
            var popup = new PopupMenu();
            popup.Commands.Add(new UICommand(Strings.ClientStrings.Instance.Get("choose_existing_photo"),
                                             (command) =>
                                             {
                                                 try
                                                 {
                                                     var fileOpenPicker = new FileOpenPicker();
                                                     fileOpenPicker.FileTypeFilter.Add(".png");
                                                     fileOpenPicker.FileTypeFilter.Add(".jpg");
                                                     fileOpenPicker.FileTypeFilter.Add(".jpeg");
                                                     fileOpenPicker.FileTypeFilter.Add(".gif");
                                                     fileOpenPicker.FileTypeFilter.Add(".tiff");
                                                     fileOpenPicker.FileTypeFilter.Add(".bmp");
                                                     fileOpenPicker.SuggestedStartLocation = PickerLocationId.PicturesLibrary;
                                                     fileOpenPicker.ViewMode = PickerViewMode.Thumbnail;
                                                     // This call only launches the picker. On Windows
                                                     // Phone the app is suspended, and the chosen file
                                                     // comes back through app reactivation, so this
                                                     // handler never sees the file or calls doneFunc.
                                                     fileOpenPicker.PickSingleFileAndContinue();
                                                 }
                                                 catch (Exception e)
                                                 {
                                                     // Launch failures are logged and reported to the
                                                     // user with a dialog instead of being thrown out of
                                                     // the menu command.
                                                     Logger.Warn("Exception occurred using FileOpenPicker: {0}", e);
                                                     var d = new MessageDialog(Strings.ClientStrings.Instance.Get("upload_bad_image"));
                                                     Device.DialogManager.Show(d, false);
                                                 }
                                             }));
             // The remove option is offered only when there is a current picture. Choosing it
             // passes an empty string to doneFunc, which serves as the signal to clear the
             // picture.
             if (!String.IsNullOrEmpty(currentValue))

             {
                 popup.Commands.Add(new UICommand(ClientStrings.Instance.Get("remove_picture"), async (command) =>
                 {
                    await doneFunc(string.Empty);
                 }));
             }
            // The popup is placed relative to popupLocation. The chosen command's handler runs on
            // selection, and dismissing the popup runs neither handler.
            var result = await popup.ShowForSelectionAsync(popupLocation);
        }

        public async static Task<string> ConvertImageStreamToBase64String(IRandomAccessStream source)
        {
            // The buffer is sized to the whole stream so that all of its bytes are read in one
            // call.
            byte[] buffer = new byte[source.Size];
            await source.ReadAsync(buffer.AsBuffer(), (uint)source.Size, InputStreamOptions.None);
            return Convert.ToBase64String(buffer);
        }

        public async static Task<IRandomAccessStream> ResizeImageStreamToMaxDimension(uint maxLength, double sourceWidth, double sourceHeight, IRandomAccessStream source)
        {
            uint width = 0;
            uint height = 0;
            // The longer side becomes maxLength. For example, with maxLength 800, a 600x1200 image
            // gives a ratio of 0.5, so the target is 400x800.
            var ratio = sourceWidth / sourceHeight;
            if (ratio < 1)
            {
                // image is tall - scale by height
                height = maxLength;
                width = (uint)(maxLength * ratio);
            }
            else
            {
                // image is wide - scale by width
                width = maxLength;
                // For example, with maxLength 800, a 1600x900 image gives a ratio of about 1.78,
                // so the height is 800/1.78, which truncates to 450.
                height = (uint)(maxLength / ratio);
            }

            return await ResizeImageStream(width, height, source);
        }

        public async static Task<IRandomAccessStream> ResizeImageStream(uint width, uint height, IRandomAccessStream source)
        {
            var decoder = await BitmapDecoder.CreateAsync(source);
            var scaledTransform = new BitmapTransform();
            scaledTransform.ScaledHeight = height;
            scaledTransform.ScaledWidth = width;
            // The decoder scales the image to the requested size and applies EXIF rotation. It
            // returns straight-alpha BGRA8 pixels at that size.
            var pixelProvider = await decoder.GetPixelDataAsync(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Straight, scaledTransform, ExifOrientationMode.RespectExifOrientation, ColorManagementMode.DoNotColorManage);
            var destination = new InMemoryRandomAccessStream();
            var encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.JpegEncoderId, destination);
            // The width and height here must match the transform's scaled size, because the pixel
            // array holds width*height*4 bytes.
            encoder.SetPixelData(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Straight,
               width, // width of source
               height, // height of source
               72d,  // horizontal dpi
               72d, // vertical dpi
               pixelProvider.DetachPixelData());
            // Flushing writes the encoded JPEG into destination. Without it, the stream would be
            // returned empty.
            await encoder.FlushAsync();
            return destination;
        }
    }
}
