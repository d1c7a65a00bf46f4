// Stand-in for the GdPicture.NET 9 imaging SDK (namespace GdPicture9), written from this
// program's calls. It does each call's work with System.Drawing: load an image file, read its
// width and EXIF tags, resize it keeping the ratio, hand out the bitmap and encode it as JPEG or
// PNG bytes, and release it. RegisterKEY takes any key: it is the SDK's own licence, not this program's.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;

namespace GdPicture9
{
    public enum DocumentFormat
    {
        DocumentFormatJPEG,
        DocumentFormatPNG
    }

    public class LicenseManager
    {
        public bool RegisterKEY(string key)
        {
            return true;
        }
    }

    public class GdPictureImaging : IDisposable
    {
        private readonly Dictionary<int, Bitmap> images = new Dictionary<int, Bitmap>();
        private readonly Dictionary<int, PropertyItem[]> tags = new Dictionary<int, PropertyItem[]>();
        private int lastId = 0;

        private static readonly Dictionary<int, string> tagNames = new Dictionary<int, string>
        {
            { 0x010E, "ImageDescription" }, { 0x010F, "Make" }, { 0x0110, "Model" },
            { 0x0112, "Orientation" }, { 0x011A, "XResolution" }, { 0x011B, "YResolution" },
            { 0x0128, "ResolutionUnit" }, { 0x0131, "Software" }, { 0x0132, "DateTime" },
            { 0x013B, "Artist" }, { 0x8298, "Copyright" }, { 0x829A, "ExposureTime" },
            { 0x829D, "FNumber" }, { 0x8827, "ISOSpeedRatings" }, { 0x9003, "DateTimeOriginal" },
            { 0x9004, "DateTimeDigitized" }, { 0x9209, "Flash" }, { 0x920A, "FocalLength" },
            { 0xA002, "PixelXDimension" }, { 0xA003, "PixelYDimension" }
        };

        /// <summary>
        /// Returns the id of the loaded image (greater than 0), or 0 when the file cannot be read.
        /// </summary>
        public int CreateGdPictureImageFromFile(string path)
        {
            try
            {
                using (Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(path))))
                {
                    lastId++;
                    images[lastId] = new Bitmap(image);
                    tags[lastId] = image.PropertyItems;
                    return lastId;
                }
            }
            catch
            {
                return 0;
            }
        }

        public int GetWidth(int id)
        {
            return images.ContainsKey(id) ? images[id].Width : 0;
        }

        public void ResizeWidthRatio(int id, int width, InterpolationMode mode)
        {
            Bitmap source = images[id];
            int height = Math.Max(1, (int)Math.Round((double)source.Height * width / source.Width));
            Bitmap resized = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(resized))
            {
                g.InterpolationMode = mode;
                g.DrawImage(source, 0, 0, width, height);
            }
            source.Dispose();
            images[id] = resized;
        }

        public int TagCount(int id)
        {
            return tags.ContainsKey(id) ? tags[id].Length : 0;
        }

        /// <summary>
        /// Tags are numbered from 1.
        /// </summary>
        public string TagGetName(int id, int tagNo)
        {
            int tagId = tags[id][tagNo - 1].Id;
            return tagNames.ContainsKey(tagId) ? tagNames[tagId] : "Tag 0x" + tagId.ToString("X4");
        }

        public string TagGetValueString(int id, int tagNo)
        {
            PropertyItem item = tags[id][tagNo - 1];
            byte[] v = item.Value ?? new byte[0];
            switch (item.Type)
            {
                case 2:
                    return Encoding.ASCII.GetString(v).TrimEnd('\0');
                case 3:
                    return string.Join(" ", Enumerable.Range(0, v.Length / 2).Select(i => BitConverter.ToUInt16(v, i * 2).ToString()));
                case 4:
                    return string.Join(" ", Enumerable.Range(0, v.Length / 4).Select(i => BitConverter.ToUInt32(v, i * 4).ToString()));
                case 5:
                case 10:
                    return string.Join(" ", Enumerable.Range(0, v.Length / 8).Select(i => BitConverter.ToInt32(v, i * 8) + "/" + BitConverter.ToInt32(v, i * 8 + 4)));
                default:
                    return BitConverter.ToString(v);
            }
        }

        public Bitmap GetBitmapFromGdPictureImage(int id)
        {
            return new Bitmap(images[id]);
        }

        public void SaveAsByteArray(int id, ref byte[] data, ref int size, DocumentFormat format, int quality)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                if (format == DocumentFormat.DocumentFormatJPEG)
                {
                    ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                    EncoderParameters parameters = new EncoderParameters(1);
                    parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
                    images[id].Save(ms, codec, parameters);
                }
                else
                {
                    images[id].Save(ms, ImageFormat.Png);
                }
                data = ms.ToArray();
                size = data.Length;
            }
        }

        public void ReleaseGdPictureImage(int id)
        {
            if (images.ContainsKey(id))
            {
                images[id].Dispose();
                images.Remove(id);
                tags.Remove(id);
            }
        }

        public void Dispose()
        {
            foreach (Bitmap b in images.Values)
            {
                b.Dispose();
            }
            images.Clear();
            tags.Clear();
        }
    }
}
