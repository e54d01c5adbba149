/*
 * Extension method that reports whether two bitmaps match exactly: it compares sizes, then pixels
 * row by row, returning false at the first colour that differs and true only if none does.
 */
using System.Drawing;

namespace QuanoLix.Classes
{
    public static class ImageHelper
    {
        // https://www.codeproject.com/Questions/129350/How-do-i-check-if-two-2d-images-are-equal
        public static bool ImagesAreEquals(this Bitmap image1, Bitmap image2)
        {
            // Size is checked first so every GetPixel call below stays in range for image2.
            if ((image1.Height != image2.Height) || (image1.Width != image2.Width))
                return false;

            for (int y = 0; y < image1.Height; y++)
            {
                for (int x = 0; x < image1.Width; x++)
                {
                    if (image1.GetPixel(x, y) != image2.GetPixel(x, y))
                        return false;
                }
            }

            return true;
        }
    }
}
