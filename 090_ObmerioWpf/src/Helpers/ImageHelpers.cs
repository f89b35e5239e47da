/*
 * Encodes WPF images to bytes and builds small JPEG thumbnails from encoded image bytes. A file
 * extension maps to an ImageFormatEnum value, which maps to a new BitmapEncoder. That encoder is
 * then passed to ImageSourceToBytes, which adds one frame and saves it to memory. CreateThumbnail
 * works on its own, decoding at a reduced width and re-encoding as low-quality JPEG.
 */
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Obmerio.Wpf.Helpers
{
    public static class ImageHelpers
    {
        /// <summary>
        /// Jpeg and Jpg both give a JpegBitmapEncoder; the extension lookup only ever returns Jpeg.
        /// </summary>
        public enum ImageFormatEnum
        {
            Png,
            Jpeg,
            Bmp,
            Tiff,
            Gif,
            Jpg,
        }

        /// <summary>
        /// Returns null when imageSource is not a BitmapSource. A frame is added to the given
        /// encoder, so pass a new one for each call.
        /// </summary>
        public static byte[] ImageSourceToBytes(BitmapEncoder encoder, ImageSource imageSource)
        {
            byte[] bytes = null;
            var bitmapSource = imageSource as BitmapSource;

            if (bitmapSource != null)
            {
                encoder.Frames.Add(BitmapFrame.Create(bitmapSource));
                using (var stream = new MemoryStream())
                {
                    encoder.Save(stream);
                    bytes = stream.ToArray();
                }
            }

            return bytes;
        }

        public static BitmapEncoder GetBitmapEncoder(ImageFormatEnum format)
        {
            return format switch
            {
                ImageFormatEnum.Png => new PngBitmapEncoder(),
                ImageFormatEnum.Jpeg or ImageFormatEnum.Jpg => new JpegBitmapEncoder(),
                ImageFormatEnum.Bmp => new BmpBitmapEncoder(),
                ImageFormatEnum.Tiff => new TiffBitmapEncoder(),
                ImageFormatEnum.Gif => new GifBitmapEncoder(),
                _ => throw new NotSupportedException($"The image format {format} is not supported."),
            };
        }

        public static ImageFormatEnum GetImageFormatEnumByExtension(string fileExtension)
        {
            // Case-insensitive, and the leading dot is required: ".JPG" gives Jpeg, while "png"
            // throws NotSupportedException; a null extension throws on ToLower.
            return fileExtension.ToLower() switch
            {
                ".png" => ImageFormatEnum.Png,
                ".jpg" or ".jpeg" => ImageFormatEnum.Jpeg,
                ".bmp" => ImageFormatEnum.Bmp,
                ".tiff" or ".tif" => ImageFormatEnum.Tiff,
                ".gif" => ImageFormatEnum.Gif,
                _ => throw new NotSupportedException($"The file extension {fileExtension} is not supported."),
            };
        }

        public static BitmapEncoder GetBitmapEncoderByExtension(string fileExtension)
        {
            var format = GetImageFormatEnumByExtension(fileExtension);

            return GetBitmapEncoder(format);
        }

        public static byte[] CreateThumbnail(byte[] bytes, int maxThumbnailWidth = 128)
        {
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                // Decode the image at a reduced width (and a proportional height) for better resizing performance.
                var bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.StreamSource = stream;
                // Only the width is fixed, so the height keeps the aspect ratio: a 1024x768 image
                // at the default 128 decodes to 128x96.
                bitmapImage.DecodePixelWidth = maxThumbnailWidth;
                bitmapImage.EndInit();

                // Encode the scaled image into a JPEG and write it to a new stream.
                var encoder = new JpegBitmapEncoder() { QualityLevel = 25};
                encoder.Frames.Add(BitmapFrame.Create(bitmapImage));

                using (var thumbnailStream = new MemoryStream())
                {
                    encoder.Save(thumbnailStream);
                    return thumbnailStream.ToArray();
                }
            }
        }
    }
}
