/*
 * Rewrites image addresses so they are served through a CDN host and, for Qiniu addresses, adds
 * image-processing queries. GenerateImageUrl swaps the Fenvodex host prefix for the host returned
 * by GetHttpHost. GetHttpHost picks that host on first use and caches it in a static field for the
 * rest of the app's life. GenerateImageUri then builds thumbnail or focal-point crop queries, but
 * only for URIs already on the Qiniu HTTP host.
 */
using System;
using Fenvodex.Models;

namespace Fenvodex.Services
{
  public class Cdn
  {
    /// <summary>
    /// Shares the type's name; null until the first GetHttpHost call fixes the choice.
    /// </summary>
    private static CdnEnvironment CdnEnvironment;

    public static string GetHttpHost()
    {
      if (CdnEnvironment == null)
      {
        // Random.Next(0, 2) returns 0 or 1, selecting Qiniu or Cnc.
        var res = new Random().Next(0, 2);
        switch (res)
        {
          case 0: CdnEnvironment = CdnEnvironment.Qiniu; break;
          case 1: CdnEnvironment = CdnEnvironment.Cnc; break;
          default: CdnEnvironment = CdnEnvironment.Fenvodex; break;
        }
      }

      return CdnEnvironment.HttpHost;
    }

    public static string GenerateImageUrl(string url)
    {
      // Null, empty and non-Fenvodex URLs, whether http or https, come back unchanged.
      if (string.IsNullOrEmpty(url) || !(url.StartsWith(CdnEnvironment.Fenvodex.HttpHost) || url.StartsWith(CdnEnvironment.Fenvodex.HttpsHost)))
      {
        return url;
      }

      var httpHost = GetHttpHost();
      if (url.StartsWith(CdnEnvironment.Fenvodex.HttpHost))
      {
        // Both the http and the https Fenvodex prefixes map to the plain http host of the chosen
        // CDN.
        url = url.Replace(CdnEnvironment.Fenvodex.HttpHost, httpHost);
      }
      else if (url.StartsWith(CdnEnvironment.Fenvodex.HttpsHost))
      {
        url = url.Replace(CdnEnvironment.Fenvodex.HttpsHost, httpHost);
      }

      // Only Qiniu gets the jpg format suffix; a Cnc URL gets the host swap alone.
      if (url.StartsWith(CdnEnvironment.Qiniu.HttpHost))
      {
        url = url + "?imageMogr2/format/jpg";
      }

      return url;
    }

    public static Uri GenerateImageUri(Uri uri, Image source, double containerWidth, double containerHeight, bool formatPNG, bool shouldCrop)
    {
      // Non-Qiniu URIs are returned untouched. Setting builder.Query later replaces any query the
      // URI already had.
      if (uri == null || string.IsNullOrEmpty(uri.AbsoluteUri) || !uri.AbsoluteUri.StartsWith(CdnEnvironment.Qiniu.HttpHost))
      {
        return uri;
      }

      var builder = new UriBuilder(uri);
      // Without both original dimensions, the container size is used as-is for the thumbnail.
      if (source != null && source.original_width != null && source.original_height != null)
      {
        if (shouldCrop && source.Hints.FocalRatio != null)
        {
          double originalWidth = source.original_width.Value;
          double originalHeight = source.original_height.Value;
          double cropWidth = containerWidth;
          double cropHeight = containerHeight;
          double offsetX = 0;
          double offsetY = 0;
          double heightPerWidth = source.AspectRatio;
          double containerHeightPerWidth = containerWidth / containerHeight;
          var focalPoint = source.Hints.FocalRatio.Value;
          Double focalPointY = 0;

          // Example: AspectRatio 2 with a 300x200 container gives a ratio of 1.5, so this branch
          // runs. With an original height of 400, cropHeight = 200, originalWidth = 400 and
          // cropWidth = 300. A focal X of 0.5 gives 200 - 150 = 50, which is clamped to between 0
          // and 100, yielding the query thumbnail !300x200r/crop/!300x200a50a0.
          if (heightPerWidth > containerHeightPerWidth)
          {
            cropHeight = Math.Min(containerHeight, source.original_height.Value);
            originalHeight = cropHeight;
            originalWidth = originalHeight * heightPerWidth;
            cropWidth = cropHeight * containerHeightPerWidth;
            focalPointY = originalWidth * focalPoint.X;
            offsetX = focalPointY - (cropWidth / 2);
            // Clamping to 0 through originalWidth - cropWidth keeps the crop window inside the
            // scaled image even when the focal point is near an edge.
            offsetX = Math.Min((originalWidth - cropWidth), offsetX);
            offsetX = Math.Max(0, offsetX);
          }
          else {
            // Mirror case: the width is fixed to the container and the offset moves vertically
            // using the focal Y.
            cropWidth = Math.Min(containerWidth, source.original_width.Value);
            originalWidth = cropWidth;
            originalHeight = originalWidth / heightPerWidth;
            cropHeight = cropWidth / containerHeightPerWidth;

            focalPointY = originalHeight * focalPoint.Y;
            offsetY = focalPointY - (cropHeight / 2);
            offsetY = Math.Min((originalHeight - cropHeight), offsetY);
            offsetY = Math.Max(0, offsetY);
          }
          // Sizes are rounded up and offsets rounded down, so the window never starts past the
          // computed position.
          builder.Query = String.Format("imageMogr2/thumbnail/!{0}x{1}r/crop/!{2}x{3}a{4}a{5}/format/{6}",
            Math.Ceiling(Math.Min(cropWidth, originalWidth)),
            Math.Ceiling(Math.Min(cropHeight, originalHeight)),
            Math.Ceiling(cropWidth),
            Math.Ceiling(cropHeight),
            Math.Floor(offsetX),
            Math.Floor(offsetY),
            formatPNG ? "png" : "jpg");
        }
        else
        {
          // Each thumbnail dimension is capped at the original's size in that dimension.
          builder.Query = String.Format("imageMogr2/thumbnail/!{0}x{1}r/format/{2}",
              Math.Ceiling(Math.Min(containerWidth, source.original_width.Value)),
              Math.Ceiling(Math.Min(containerHeight, source.original_height.Value)),
              formatPNG ? "png" : "jpg");
        }
      }
      else
      {
        builder.Query = String.Format("imageMogr2/thumbnail/!{0}x{1}r/format/{2}", Math.Ceiling(containerWidth), Math.Ceiling(containerHeight), formatPNG ? "png" : "jpg");
      }

      return builder.Uri;
    }
  }
}
