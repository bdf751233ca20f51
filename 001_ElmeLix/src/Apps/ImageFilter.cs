/*
 * Applies filters to a Bitmap in place. Each filter locks the bitmap's bits as 24-bit pixels,
 * walks every pixel through a raw pointer, rewrites the channel bytes and then unlocks. Both
 * methods step three bytes per pixel and skip the padding bytes at the end of each row, so the
 * pointer stays aligned with the stride. Building this needs unsafe code enabled.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace ElmeLix.Apps
{
    internal class ImageFilter
    {
        public static unsafe void ToGray(Bitmap bm)
        {
            // Locking as Format24bppRgb gives a buffer of three bytes per pixel in blue, green,
            // red order.
            BitmapData bitmapdata = bm.LockBits(new Rectangle(0, 0, bm.Width, bm.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            byte* ptr = (byte*)((void*)bitmapdata.Scan0);
            // Stride is rounded up to a multiple of four bytes. For a width of 5, the pixels take
            // 15 bytes, the stride is 16 and the padding is 1.
            int padding = bitmapdata.Stride - (bm.Width * 3);
            for (int i = 0; i < bm.Height; i++)
            {
                for (int j = 0; j < bm.Width; j++)
                {
                    byte blue = ptr[0];
                    byte green = ptr[1];
                    byte red = ptr[2];
                    // Takes the weighted sum 0.299 R + 0.587 G + 0.114 B. The weights add up to 1,
                    // so the result stays within 0 to 255, and the cast drops the fraction. For
                    // example, (R,G,B)=(200,100,50) gives 59.8+58.7+5.7=124.2, stored as 124.
                    ptr[0] = ptr[1] = ptr[2] = (byte)((0.114 * blue) + (0.587 * green) + (0.299 * red));
                    ptr += 3;
                }
                ptr += padding;
            }
            bm.UnlockBits(bitmapdata);
        }

        /// <summary>
        /// Adds nDegree to each channel and clamps the result to 0..255, so a negative nDegree
        /// darkens the image. For example, 230 plus 40 is 270, which is stored as 255.
        /// </summary>
        public static unsafe void ToBrightness(Bitmap bm, int nDegree)
        {
            BitmapData bitmapdata = bm.LockBits(new Rectangle(0, 0, bm.Width, bm.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            byte* ptr = (byte*)((void*)bitmapdata.Scan0);
            int padding = bitmapdata.Stride - (bitmapdata.Width * 3);
            for (int i = 0; i < bitmapdata.Height; i++)
            {
                for (int j = 0; j < bitmapdata.Width; j++)
                {
                    int newGreen;
                    int newRed;
                    // The sums are kept in int so values above 255 or below 0 can be clamped
                    // before the byte cast, which would otherwise wrap them around.
                    int blue = ptr[0] + nDegree;
                    int green = ptr[1] + nDegree;
                    int red = ptr[2] + nDegree;
                    if (blue > 0xff)
                    {
                        blue = 0xff;
                    }
                    else if (blue < 0)
                    {
                        blue = 0;
                    }
                    ptr[0] = (byte)blue;
                    if (green > 0xff)
                    {
                        newGreen = 0xff;
                    }
                    else if (green < 0)
                    {
                        newGreen = 0;
                    }
                    else
                    {
                        newGreen = green;
                    }
                    ptr[1] = (byte)newGreen;
                    if (red > 0xff)
                    {
                        newRed = 0xff;
                    }
                    else if (red < 0)
                    {
                        newRed = 0;
                    }
                    else
                    {
                        newRed = red;
                    }
                    ptr[2] = (byte)newRed;
                    ptr += 3;
                }
                ptr += padding;
            }
            bm.UnlockBits(bitmapdata);
        }
    }
}
