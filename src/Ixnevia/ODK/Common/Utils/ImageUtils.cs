/*
 * Converts an image file into a tightly packed 32-bit pixel buffer in BGRA or RGBA byte order. The
 * image can first be stretched to a fixed size with high-quality scaling. The caller passes the
 * target array by ref, and the boolean result reports whether it was filled.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Ixnevia.ODK.Common.Utils
{
    public class ImageUtils
    {
        public enum PixelFormat
        {
            Bgra,
            Rgba
        }
        
        /// <summary>
        /// Fills o_Data with width*height*4 bytes, rows top to bottom and no padding, and returns
        /// false on any failure, leaving o_Data possibly unassigned; it resizes only when both
        /// target sizes are positive.
        /// </summary>
        public static bool ImageToByteArray(string i_ImagePath, ref byte[] o_Data, PixelFormat i_PixelFormat, int i_TargetWidth = 0, int i_TargetHeight = 0)
        {
            try
            {
                using (var image = Image.FromFile(i_ImagePath))
                {
                    Bitmap bmp;
                    
                    // If either target size is zero or negative, the image keeps its own size.
                    if (i_TargetWidth > 0 && i_TargetHeight > 0)
                    {
                        bmp = RescaleImage(i_TargetWidth, i_TargetHeight, image);
                    }
                    else
                    {
                        bmp = new Bitmap(image);
                    }

                    // Disposes the bitmap from either branch after the copy.
                    using (bmp)
                    {
                        // Initialize the byte[]
                        // ARGB uses 4 bytes per pixel (Alpha, Red, Green, Blue)
                        o_Data = new byte[bmp.Width * bmp.Height * 4];

                        // Pixels are read one by one with GetPixel. For width 144, pixel (x=2,
                        // y=1) starts at 1*144*4 + 2*4 = 584, and in Rgba order R, G, B and A go
                        // to bytes 584 to 587.
                        for (int y = 0; y < bmp.Height; y++)
                        {
                            for (int x = 0; x < bmp.Width; x++)
                            {
                                Color color = bmp.GetPixel(x, y);
                                switch (i_PixelFormat)
                                {
                                    case PixelFormat.Bgra:
                                        o_Data[y * bmp.Width * 4 + x * 4] = color.B;
                                        o_Data[y * bmp.Width * 4 + x * 4 + 1] = color.G;
                                        o_Data[y * bmp.Width * 4 + x * 4 + 2] = color.R;
                                        o_Data[y * bmp.Width * 4 + x * 4 + 3] = color.A;
                                        break;
                                    case PixelFormat.Rgba:
                                        o_Data[y * bmp.Width * 4 + x * 4] = color.R;
                                        o_Data[y * bmp.Width * 4 + x * 4 + 1] = color.G;
                                        o_Data[y * bmp.Width * 4 + x * 4 + 2] = color.B;
                                        o_Data[y * bmp.Width * 4 + x * 4 + 3] = color.A;
                                        break;
                                    default:
                                        // Thrown inside the try, so an unknown format makes the
                                        // method return false.
                                        throw new ArgumentOutOfRangeException(nameof(i_PixelFormat));
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Stretches the image to the exact target size with no aspect-ratio preservation.
        /// </summary>
        private static Bitmap RescaleImage(int i_TargetWidth, int i_TargetHeight, Image img)
        {
            // The new bitmap belongs to the caller, which disposes it.
            var bmp = new Bitmap(i_TargetWidth, i_TargetHeight);
            using var graph = Graphics.FromImage(bmp);

            graph.InterpolationMode = InterpolationMode.High;
            graph.CompositingQuality = CompositingQuality.HighQuality;
            graph.SmoothingMode = SmoothingMode.AntiAlias;

            graph.DrawImage(img, 0, 0, i_TargetWidth, i_TargetHeight);

            return bmp;
        }
    }
}
