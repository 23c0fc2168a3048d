using System;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DoorManageToolsClient.Util
{
    public static class CompressUtil
    {
        /// <summary> 最低压缩质量 </summary>
        private const int MinQuality = 10;

        /// <summary>
        /// The image as JPEG of at most maxSizeKb KiB: the file itself when it is small enough,
        /// else re-encoded from quality down and, below the lowest quality, at a smaller size.
        /// Null when the file cannot be read, or is over the limit and not a readable image; a
        /// file within the limit is returned as it is, image or not.
        /// </summary>
        public static byte[] GetCompressImageBytes(string path, int quality, int maxSizeKb)
        {
            long maxSize = maxSizeKb * 1024L;
            try
            {
                byte[] data = File.ReadAllBytes(path);
                if (data.Length <= maxSize)
                {
                    return data;
                }
                BitmapSource image = BitmapFrame.Create(new MemoryStream(data), BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
                int level = quality;
                while (true)
                {
                    data = Encode(image, level);
                    if (data.Length <= maxSize || image.PixelWidth <= 1)
                    {
                        return data;
                    }
                    if (level > MinQuality)
                    {
                        level = Math.Max(MinQuality, level - 10);
                    }
                    else
                    {
                        image = new TransformedBitmap(image, new ScaleTransform(0.75, 0.75));
                        level = quality;
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is NotSupportedException || ex is UnauthorizedAccessException
                || ex is FileFormatException)
            {
                return null;
            }
        }

        private static byte[] Encode(BitmapSource image, int quality)
        {
            JpegBitmapEncoder encoder = new JpegBitmapEncoder { QualityLevel = quality };
            encoder.Frames.Add(BitmapFrame.Create(image));
            using (MemoryStream stream = new MemoryStream())
            {
                encoder.Save(stream);
                return stream.ToArray();
            }
        }
    }
}
