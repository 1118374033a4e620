// Stand-in for the DSkin skin library: shared enums, border settings and bitmap helpers.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace DSkin.Common
{
    /// <summary>
    /// Which corners of a window or menu are drawn rounded.
    /// </summary>
    public enum RoundStyle
    {
        None,
        All,
        Top
    }

    /// <summary>
    /// Border colours and widths of a skinned control, per side.
    /// </summary>
    public class Borders
    {
        public Color AllColor { get; set; }
        public int AllWidth { get; set; }
        public Color BottomColor { get; set; }
        public int BottomWidth { get; set; }
        public Color LeftColor { get; set; }
        public int LeftWidth { get; set; }
        public Color RightColor { get; set; }
        public int RightWidth { get; set; }
        public Color TopColor { get; set; }
        public int TopWidth { get; set; }
    }

    /// <summary>
    /// Helpers that read and cut bitmaps.
    /// </summary>
    public static class BitmapHelper
    {
        /// <summary>
        /// Returns the mean colour of the image: R, G and B each averaged over all pixels.
        /// </summary>
        public static Color GetImageAverageColor(Image image)
        {
            using (Bitmap bmp = new Bitmap(image))
            {
                Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
                BitmapData data = bmp.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                byte[] pixels = new byte[data.Stride * data.Height];
                Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
                bmp.UnlockBits(data);
                long r = 0, g = 0, b = 0;
                for (int y = 0; y < data.Height; y++)
                {
                    for (int i = y * data.Stride, end = i + data.Width * 4; i < end; i += 4)
                    {
                        b += pixels[i];
                        g += pixels[i + 1];
                        r += pixels[i + 2];
                    }
                }
                long count = Math.Max(1L, (long)data.Width * data.Height);
                return Color.FromArgb((int)(r / count), (int)(g / count), (int)(b / count));
            }
        }

        /// <summary>
        /// Returns a new bitmap holding the part of the image inside the rectangle
        /// (clipped to the image).
        /// </summary>
        public static Bitmap CutImage(Image image, Rectangle rect)
        {
            rect.Intersect(new Rectangle(0, 0, image.Width, image.Height));
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                throw new ArgumentException("The rectangle lies outside the image.", nameof(rect));
            }
            Bitmap bmp = new Bitmap(rect.Width, rect.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.DrawImage(image, new Rectangle(0, 0, rect.Width, rect.Height), rect, GraphicsUnit.Pixel);
            }
            return bmp;
        }
    }
}
