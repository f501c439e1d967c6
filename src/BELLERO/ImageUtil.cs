/*
 * Returns a copy of an image with its alpha scaled by a factor through a color matrix; an alpha of
 * 1 or more returns the source object itself.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace BELLERO
{
    class ImageUtil
    {
        public static Image Alpha(Image src, float alpha)
        {
            if (alpha >= 1f)
            {
                return src;
            }
            // A new Bitmap defaults to 32-bit ARGB, so the scaled transparency is kept.
            Bitmap bitmap = new Bitmap(src.Width, src.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                ColorMatrix cm = new ColorMatrix();
                cm.Matrix00 = 1f;
                cm.Matrix11 = 1f;
                cm.Matrix22 = 1f;
                // Multiplies each pixel's alpha; for example, 0.5 turns a fully opaque pixel half
                // transparent.
                cm.Matrix33 = alpha;
                cm.Matrix44 = 1f;

                ImageAttributes ia = new ImageAttributes();
                ia.SetColorMatrix(cm);

                g.DrawImage(src, new Rectangle(0, 0, src.Width, src.Height), 0, 0, src.Width, src.Height, GraphicsUnit.Pixel, ia);
                ia.Dispose();
            }
            return bitmap;
        }
    }
}
